#!/usr/bin/env python3
"""Stand-in for the balance: answers its serial commands on a pseudo-terminal.

python3 stubs/scale.py [PORT] [FORMAT]
PORT (default /dev/ttyUSB0) is linked to the pseudo-terminal while this runs; FORMAT is 16
(default) or 22, the length of a reading with its CR LF. Each command arrives as ESC, the command,
CR LF: P answers the current reading, x1_ the model, x2_ the serial number; any other command gets
no reply. On standard input a number sets the weight (its decimals as typed) and p sends the
current reading unasked, as the print key does.
"""
import os
import pty
import re
import signal
import sys
import threading
import tty

MODEL = "SCALE-STUB"
SERIAL = "12345678"


class Scale:
    def __init__(self, fmt):
        self.fmt = fmt
        self.weight = "1.2345"
        self.lock = threading.Lock()
        self.master, self.slave = pty.openpty()
        tty.setraw(self.slave)

    def reading(self):
        sign = "-" if self.weight.startswith("-") else "+"
        line = "%s%9s %-3s" % (sign, self.weight.lstrip("+-"), "g")
        return ("N     " + line if self.fmt == 22 else line) + "\r\n"

    def send(self, text):
        with self.lock:
            os.write(self.master, text.encode("ascii"))

    def answer(self, command):
        replies = {"P": self.reading, "x1_": lambda: MODEL + "\r\n", "x2_": lambda: SERIAL + "\r\n"}
        if command in replies:
            self.send(replies[command]())

    def serve(self):
        pending = b""
        while True:
            pending += os.read(self.master, 1024)
            *lines, pending = pending.split(b"\r\n")
            for line in lines:
                self.answer(line.lstrip(b"\x1b").decode("ascii", "replace"))

    def keys(self):
        for line in sys.stdin:
            line = line.strip()
            if line == "p":
                self.send(self.reading())
            elif re.fullmatch(r"[+-]?\d+(\.\d+)?", line):
                self.weight = line


def main():
    port = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    scale = Scale(int(sys.argv[2]) if len(sys.argv) > 2 else 16)
    if os.path.islink(port):
        os.unlink(port)
    os.symlink(os.ttyname(scale.slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        threading.Thread(target=scale.keys, daemon=True).start()
        print("balance on %s, format %d" % (port, scale.fmt), flush=True)
        scale.serve()
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(port)


if __name__ == "__main__":
    main()
