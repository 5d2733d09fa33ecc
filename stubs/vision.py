# Stand-in for the Computer Vision "analyze" service, which can't be reached here. It serves the
# files of its working folder, and answers an analysis with the image's metadata alone, read from
# the image's own header; it makes up no captions, tags, faces or scores.
# Usage: python3 vision.py [port]  (binds 127.0.0.1, prints its port on its first line)
import http.server, json, struct, sys, urllib.request, uuid


def metadata(data):
    if data[:8] == b'\x89PNG\r\n\x1a\n':
        width, height = struct.unpack('>II', data[16:24])
        return width, height, 'Png'
    if data[:6] in (b'GIF87a', b'GIF89a'):
        width, height = struct.unpack('<HH', data[6:10])
        return width, height, 'Gif'
    if data[:2] == b'BM':
        width, height = struct.unpack('<ii', data[18:26])
        return width, abs(height), 'Bmp'
    if data[:2] == b'\xff\xd8':
        i = 2
        while i + 9 <= len(data) and data[i] == 0xff:
            marker, length = data[i + 1], struct.unpack('>H', data[i + 2:i + 4])[0]
            if 0xc0 <= marker <= 0xcf and marker not in (0xc4, 0xc8, 0xcc):
                height, width = struct.unpack('>HH', data[i + 5:i + 9])
                return width, height, 'Jpeg'
            i += 2 + length
    return None


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_POST(self):
        if not self.path.split('?')[0].endswith('/analyze'):
            return self.send_error(404)
        body = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or '{}')
        try:
            data = urllib.request.urlopen(body.get('url')).read()
        except Exception:
            return self.answer(400, code='InvalidImageUrl', message='The image URL is empty or can\'t be fetched.')
        found = metadata(data)
        if not found:
            return self.answer(400, code='InvalidImageFormat', message='Input data is not a valid image.')
        self.answer(200, metadata=dict(zip(('width', 'height', 'format'), found)))

    def answer(self, status, **fields):
        data = json.dumps(dict(requestId=str(uuid.uuid4()), **fields)).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
