#!/usr/bin/env python3
"""Stand-in for the update homepage http://www.updates.example/, which can't be had here.

Serves the folder update-site beside this file on 127.0.0.1 at the port given, both for plain
requests and for proxy-form ones ("GET http://www.updates.example/file_logger.html?... HTTP/1.1"),
so the program reaches it unchanged when started with http_proxy=http://127.0.0.1:PORT.

Usage: python3 stubs/update-server.py PORT
"""
import functools
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy-form request names the whole URL; only its path points into the site.
        return super().translate_path(urllib.parse.urlsplit(path).path)


site = os.path.join(os.path.dirname(os.path.abspath(__file__)), "update-site")
server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=site))
server.serve_forever()
