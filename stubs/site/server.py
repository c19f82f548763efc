#!/usr/bin/env python3
"""Stand-in web server for uTube Grab Manager (standard library only).

The program's hosts cannot be reached here, so this one server answers for them:
  gdata.youtube.com  /feeds/api/videos        Atom search feed built from catalogue.json
  youtube.com        /watch?v=ID              watch page holding the /watch_fullscreen?... link
  youtube.com        /get_video?video_id=ID&t=TOKEN   the .flv (token must match the watch page's)
  i.ytimg.com        /vi/ID/default.jpg       thumbnail
  localhost          /LicenseActivator.asmx   SOAP licence service that always answers INVALID
Requests for remote hosts arrive as proxy requests (http_proxy=http://127.0.0.1:8931) with an
absolute URL in the request line; routing is by path, whatever the host. Usage:
  python3 server.py [--port N] [--host ADDR]      (port default: $STUB_PORT or 8931)

media/ID.flv and media/ID.jpg were made with Debian's ffmpeg 5.1, from each catalogue entry's
"source" (lavfi video source), "tone" (Hz) and "duration" (s), run in this folder:
  ffmpeg -y -f lavfi -i SOURCE=size=128x96:rate=10 -f lavfi -i sine=frequency=TONE:sample_rate=22050
         -t DURATION -map 0:v -map 1:a -c:v flv -q:v 20 -c:a libmp3lame -ar 22050 -ac 1 -b:a 32k
         -map_metadata -1 -fflags +bitexact -flags:v +bitexact -flags:a +bitexact media/ID.flv
  ffmpeg -y -i media/ID.flv -frames:v 1 -vf scale=120:90 -q:v 4
         -map_metadata -1 -fflags +bitexact -flags:v +bitexact media/ID.jpg
(when SOURCE already has options, e.g. color=c=darkgreen, join "size=..." with ':' instead of '=').
"""
import argparse, hashlib, hmac, html, json, os, re, secrets, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape, quoteattr

HERE = os.path.dirname(os.path.abspath(__file__))
MEDIA = os.path.join(HERE, "media")
with open(os.path.join(HERE, "catalogue.json"), encoding="utf-8") as f:
    CATALOGUE = json.load(f)
BY_ID = {v["id"]: v for v in CATALOGUE}
SECRET = secrets.token_bytes(16)  # new at every start, so tokens do not outlive the server
SORTS = {"published": lambda v: v["published"], "rating": lambda v: v["rating"],
         "viewCount": lambda v: v["viewCount"]}


def token(vid):
    return hmac.new(SECRET, vid.encode(), hashlib.sha256).hexdigest()[:32]


def intarg(q, key, default):
    try:
        return int(q.get(key, [default])[0])
    except ValueError:
        return default


def wanted_categories(q):
    """category=A%2CB gives {A, B}; no category parameter gives None (all categories)."""
    raw = q.get("category", [""])[0]
    return {n.strip() for n in raw.split(",")} if raw.strip() else None


def feed(query):
    q = parse_qs(query, keep_blank_values=True)
    vq = q.get("vq", q.get("q", [""]))[0]
    words = vq.lower().split()
    cats = wanted_categories(q)
    hits = []
    for v in CATALOGUE:
        text = (v["title"] + " " + v["description"]).lower()
        if all(w in text for w in words) and (cats is None or v["category"] in cats):
            hits.append((sum(text.count(w) for w in words), v))
    orderby = q.get("orderby", ["relevance"])[0]
    if orderby in SORTS:
        vids = sorted((v for _, v in hits), key=SORTS[orderby], reverse=True)
    else:  # relevance: most query-word hits first, ties in catalogue order (stable sort)
        vids = [v for _, v in sorted(hits, key=lambda h: -h[0])]
    start, size = max(1, intarg(q, "start-index", 1)), max(0, intarg(q, "max-results", 25))
    page = vids[start - 1:start - 1 + size]
    out = ['<?xml version="1.0" encoding="UTF-8"?><feed xmlns="http://www.w3.org/2005/Atom"'
           ' xmlns:openSearch="http://a9.com/-/spec/opensearchrss/1.0/"'
           ' xmlns:media="http://search.yahoo.com/mrss/" xmlns:gd="http://schemas.google.com/g/2005"'
           ' xmlns:yt="http://gdata.youtube.com/schemas/2007">'
           '<id>http://gdata.youtube.com/feeds/api/videos</id><updated>2008-07-31T00:00:00.000Z</updated>'
           '<title type="text">YouTube Videos matching query: %s</title>'
           '<openSearch:totalResults>%d</openSearch:totalResults><openSearch:startIndex>%d'
           '</openSearch:startIndex><openSearch:itemsPerPage>%d</openSearch:itemsPerPage>'
           % (escape(vq), len(vids), start, size)]
    for v in page:
        i, t, d = v["id"], escape(v["title"]), escape(v["description"])
        out.append(
            '<entry><id>http://gdata.youtube.com/feeds/api/videos/%s</id><published>%s</published>'
            '<updated>%s</updated><title type="text">%s</title><content type="text">%s</content>'
            '<author><name>%s</name></author><media:group><media:title type="plain">%s</media:title>'
            '<media:description type="plain">%s</media:description><media:category label=%s'
            ' scheme="http://gdata.youtube.com/schemas/2007/categories.cat">%s</media:category>'
            '<media:player url="http://www.youtube.com/watch?v=%s"/>'
            '<media:thumbnail url="http://i.ytimg.com/vi/%s/default.jpg" height="90" width="120"/>'
            '<yt:duration seconds="%d"/></media:group><gd:rating average="%s" max="5" min="1"/>'
            '<yt:statistics viewCount="%d"/></entry>'
            % (i, v["published"], v["published"], t, d, escape(v["author"]), t, d,
               quoteattr(v["category"]), escape(v["category"]), i, i, v["duration"], v["rating"],
               v["viewCount"]))
    out.append("</feed>")
    return "".join(out).encode("utf-8")


def watch_page(v):
    t = html.escape(v["title"])
    return ('<html><head><title>YouTube - %s</title></head><body><h1>%s</h1>'
            '<script type="text/javascript">var fullscreenUrl = '
            "'/watch_fullscreen?video_id=%s&l=%d&t=%s&title=%s';</script>"
            '<p>From %s</p><p>%s</p></body></html>'
            % (t, t, v["id"], v["duration"], token(v["id"]), v["title"],
               html.escape(v["author"]), html.escape(v["description"]))).encode("utf-8")


def soap(action, body):
    op = action.strip().strip('"').rsplit("/", 1)[-1]
    if op not in ("ActivateProduct", "ActivateProduct2"):
        m = re.search(rb"<(?:\w+:)?Body[^>]*>\s*<(?:\w+:)?(\w+)", body)
        op = m.group(1).decode() if m and m.group(1) == b"ActivateProduct" else "ActivateProduct2"
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"'
            ' xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body><{0}Response xmlns="http://tempuri.org/"><{0}Result><_status>INVALID</_status>'
            '<_activated></_activated><_duration>0</_duration></{0}Result></{0}Response></soap:Body>'
            '</soap:Envelope>').format(op).encode("utf-8")


def media(name, ctype):
    path = os.path.join(MEDIA, name)
    if not os.path.isfile(path):
        return 404, "text/plain", b"not found\n"
    with open(path, "rb") as f:
        return 200, ctype, f.read()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keep-alive and "100 Continue" for Mono's POSTs

    def route(self, body):
        u = urlsplit(self.path)
        path, q = u.path, parse_qs(u.query)
        arg = lambda k: q.get(k, [""])[0]
        if path == "/LicenseActivator.asmx" and self.command == "POST":
            return 200, "text/xml; charset=utf-8", soap(self.headers.get("SOAPAction", ""), body)
        if path == "/feeds/api/videos":
            return 200, "application/atom+xml; charset=UTF-8", feed(u.query)
        if path == "/watch" and arg("v") in BY_ID:
            return 200, "text/html; charset=utf-8", watch_page(BY_ID[arg("v")])
        if path == "/get_video" and arg("video_id") in BY_ID and \
                hmac.compare_digest(arg("t"), token(arg("video_id"))):
            return media(arg("video_id") + ".flv", "video/x-flv")
        m = re.fullmatch(r"/vi/([\w-]{11})/\w+\.jpg", path)
        if m and m.group(1) in BY_ID:
            return media(m.group(1) + ".jpg", "image/jpeg")
        return 404, "text/plain", b"not found\n"

    def handle_one(self):
        n = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(n) if n else b""
        code, ctype, data = self.route(body)
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    do_GET = do_POST = do_HEAD = handle_one

    def log_message(self, fmt, *args):
        host = self.headers.get("Host", "-") if getattr(self, "headers", None) else "-"
        sys.stderr.write("stub [%s] %s\n" % (host, fmt % args))


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description=__doc__.split("\n")[0])
    ap.add_argument("--port", type=int, default=int(os.environ.get("STUB_PORT", 8931)))
    ap.add_argument("--host", default="127.0.0.1")
    a = ap.parse_args()
    srv = ThreadingHTTPServer((a.host, a.port), Handler)
    srv.daemon_threads = True
    sys.stderr.write("stub server on http://%s:%d/ (%d videos)\n" % (a.host, a.port, len(CATALOGUE)))
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass
