#!/usr/bin/env python3
"""Mail server stand-in, not part of the program: receives what Help > Troubleshooting Console >
Send Email sends to the support server.

A plain SMTP server (EHLO/HELO, MAIL, RCPT, DATA, RSET, NOOP, QUIT) that offers no AUTH and no
TLS, so the program sends without them. Each message is kept whole, as received, in a file in
the mail folder, and the file's name is printed.
"""
import argparse
import os
import socketserver
import time


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode("ascii"))

    def handle(self):
        self.reply("220 support mail stand-in ready")
        sender, recipients = None, []
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("latin-1").strip()
            verb = command[:4].upper()
            if verb in ("EHLO", "HELO"):
                self.reply("250 stand-in")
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
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("localhost", args.port), SmtpHandler) as server:
        server.folder = args.folder
        print("SMTP stand-in on localhost:%d, messages in %s" % (args.port, args.folder), flush=True)
        server.serve_forever()


if __name__ == "__main__":
    main()
