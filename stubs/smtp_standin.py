#!/usr/bin/env python3
"""Mail server stand-in, not part of the program: receives what Help > Troubleshooting Console >
Send Email sends to the support server.

A plain SMTP server (EHLO/HELO, STARTTLS, MAIL, RCPT, DATA, RSET, NOOP, QUIT) that offers no
AUTH and, like a submission server, takes no mail before STARTTLS. Its certificate is a
self-signed one for localhost, made with openssl in the mail folder (standin.crt) at the first
start. Each message is kept whole, as received, in a file in the mail folder, and the file's name
is printed.
"""
import argparse
import os
import socketserver
import ssl
import subprocess
import time


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode("ascii"))

    def handle(self):
        self.reply("220 support mail stand-in ready")
        sender, recipients, secure = None, [], False
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("latin-1").strip()
            verb = command[:4].upper()
            if verb in ("EHLO", "HELO"):
                self.reply("250 stand-in" if secure else "250-stand-in\r\n250 STARTTLS")
            elif verb == "STAR" and not secure:
                self.reply("220 Ready to start TLS")
                self.request = self.server.context.wrap_socket(self.request, server_side=True)
                self.rfile, self.wfile = self.request.makefile("rb"), self.request.makefile("wb", buffering=0)
                sender, recipients, secure = None, [], True
            elif verb in ("MAIL", "RCPT", "DATA") and not secure:
                self.reply("530 Must issue a STARTTLS command first")
            elif verb == "MAIL":
                sender, recipients = command[10:].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                recipients.append(command[8:].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = bytearray()
                while True:
                    line = self.rfile.readline()
                    if not line or line in (b".\r\n", b".\n"):
                        break
                    data += line[1:] if line.startswith(b"..") else line
                name = os.path.join(self.server.folder, time.strftime("%Y%m%d-%H%M%S-") + str(time.time_ns() % 1000000) + ".eml")
                with open(name, "wb") as message:
                    message.write(data)
                print("message from %s to %s kept in %s" % (sender, ", ".join(recipients), name), flush=True)
                self.reply("250 OK kept")
            elif verb in ("RSET", "NOOP"):
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=587)
    parser.add_argument("--folder", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "mail"))
    args = parser.parse_args()
    os.makedirs(args.folder, exist_ok=True)
    cert, key = os.path.join(args.folder, "standin.crt"), os.path.join(args.folder, "standin.key")
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365", "-subj", "/CN=localhost",
                        "-addext", "subjectAltName=DNS:localhost,IP:127.0.0.1", "-keyout", key, "-out", cert],
                       check=True, capture_output=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("localhost", args.port), SmtpHandler) as server:
        server.folder = args.folder
        server.context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
        # Mono's SmtpClient offers no more than TLS 1.0.
        server.context.minimum_version = ssl.TLSVersion.TLSv1
        server.context.set_ciphers("DEFAULT:@SECLEVEL=0")
        server.context.load_cert_chain(cert, key)
        print("SMTP stand-in on localhost:%d, messages in %s" % (args.port, args.folder), flush=True)
        server.serve_forever()


if __name__ == "__main__":
    main()
