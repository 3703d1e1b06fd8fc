#!/usr/bin/env python3
"""Stand-in for the update server behind https://updates.example/: a static HTTPS file server on
127.0.0.1:443 that serves one folder (given on the command line), using the certificate that
stubs/setup makes. The program's updater reads Repo/master/updateDAILY.xml from it."""
import argparse, functools, http.server, os, ssl

here = os.path.dirname(os.path.abspath(__file__))
parser = argparse.ArgumentParser()
parser.add_argument("folder", nargs="?", default=os.path.join(here, "www"))
parser.add_argument("--port", type=int, default=443)
parser.add_argument("--certs", default="/var/lib/dailyreport-stubs/certs")
args = parser.parse_args()

context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(os.path.join(args.certs, "server.crt"), os.path.join(args.certs, "server.key"))
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=args.folder)
server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), handler)
server.socket = context.wrap_socket(server.socket, server_side=True)
print("serving", args.folder, "on https://127.0.0.1:%d" % args.port, flush=True)
server.serve_forever()
