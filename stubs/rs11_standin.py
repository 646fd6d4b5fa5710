#!/usr/bin/env python3
"""RS11 stand-in, not part of the program: plays the RS11 unit's side of the serial line.

It opens a pseudo-terminal, links it where SerialPort.GetPortNames() finds it (default
/dev/ttyUSB0), and:
- reads commands: each starts with '@'; '@<', '@>' and '@?' are whole; after '@^' and a digit
  come three raw bytes (a tank capacity); any other command ends at the next '@' or when the
  line goes quiet;
- keeps what it was sent and logs each command on standard output;
- answers '@?' with 'Firmware: <version>' and a line for each setting it holds (CR LF endings);
- sends a status line once a second, stopped by '@<' and restarted by '@>'.
Mono opens the pty only with stubs/libptyioctl.so preloaded (see README).
"""
import argparse
import os
import select
import sys
import time
import tty

QUIET = 0.4  # seconds of silence that end a command


class Unit:
    def __init__(self, firmware):
        self.firmware = firmware
        self.settings = {}  # e.g. 'PPR Port' -> '004', 'A1 X' -> '+0862'
        self.instances = []
        self.streaming = True

    def command(self, cmd):
        print(cmd if not cmd.startswith("@^") else "@^%s%s" % (cmd[2], cmd[3:].encode("latin-1").hex().upper()), flush=True)
        answer = ""
        code, body = cmd[1:2], cmd[2:]
        if cmd == "@<":
            self.streaming = False
        elif cmd == "@>":
            self.streaming = True
        elif cmd == "@?":
            lines = ["Firmware: " + self.firmware]
            lines += ["%s: %s" % item for item in sorted(self.settings.items())]
            if self.instances:
                lines.append("Instances: " + " ".join(self.instances))
            answer = "".join(line + "\r\n" for line in lines)
        elif code == "P":
            self.settings["PPR Port"] = body
        elif code == "S":
            self.settings["PPR Stbd"] = body
        elif code == "I":
            if body not in self.instances:
                self.instances.append(body)
        elif code == "H":
            self.settings["Engine Hours " + body[:1]] = body[1:]
        elif code == "^":
            capacity = int.from_bytes(body[1:].encode("latin-1"), "big")
            self.settings["A%s Capacity" % body[:1]] = "%d (0.1 L)" % capacity
        elif code in "RDLMBXYZWN" and body[:1].isdigit():
            self.settings["%s%s" % (code, body[:1])] = body[1:]
        elif code:
            self.settings[code] = body
        return answer

    def status(self):
        return "RS11 %s PPR %s/%s Inst %s\r\n" % (
            self.firmware, self.settings.get("PPR Port", "---"), self.settings.get("PPR Stbd", "---"),
            ",".join(self.instances) or "-")


def split_commands(buffer):
    """Takes whole commands off the front of buffer; returns (commands, rest)."""
    commands = []
    while True:
        start = buffer.find("@")
        if start < 0:
            return commands, ""
        buffer = buffer[start:]
        if buffer[1:2] in ("<", ">", "?"):
            commands.append(buffer[:2])
            buffer = buffer[2:]
        elif buffer[1:2] == "^":
            if len(buffer) < 6:
                return commands, buffer
            commands.append(buffer[:6])
            buffer = buffer[6:]
        else:
            end = buffer.find("@", 1)
            if end < 0:
                return commands, buffer
            commands.append(buffer[:end])
            buffer = buffer[end:]


def send(master, text):
    """Writes to the line; while nobody reads it and the pty is full, the text is dropped."""
    try:
        os.write(master, text.encode("latin-1"))
    except BlockingIOError:
        pass


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--link", default="/dev/ttyUSB0", help="path linked to the pty")
    parser.add_argument("--firmware", default="1.8")
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    print("RS11 stand-in on %s (firmware %s)" % (args.link, args.firmware), flush=True)

    unit = Unit(args.firmware)
    buffer, last_byte, next_status = "", time.time(), time.time() + 1
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 0.05)
            now = time.time()
            if ready:
                buffer += os.read(master, 1024).decode("latin-1")
                last_byte = now
            commands, buffer = split_commands(buffer)
            if buffer and not buffer.startswith("@^") and now - last_byte > QUIET:
                commands.append(buffer)
                buffer = ""
            for cmd in commands:
                answer = unit.command(cmd)
                if answer:
                    send(master, answer)
            if now >= next_status:
                next_status = now + 1
                if unit.streaming:
                    send(master, unit.status())
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
