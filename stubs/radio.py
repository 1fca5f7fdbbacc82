#!/usr/bin/env python3
"""Stand-in for the radio, a device these machines lack.

It holds the other end of a pseudo-terminal, linked to a ttyUSB-style name that
SerialPort.GetPortNames() lists, and answers as ProgramThread expects. It echoes every byte it
receives, as the cable does, then answers: "PROGRAM" opens a session, ACK 0x06; 0x02 gives the
8 bytes of model information that stand at 0x6B8; 0x06 is acknowledged; 52 hi lo n gives
57 hi lo n and the n bytes of its memory there; 57 hi lo n and n bytes are stored, then ACK;
0x45 ends the session. Outside a session only "PROGRAM" is heard.

Its 0x800-byte memory is loaded from MEMORY_FILE (an erased memory, all 0xFF, where the file is
missing) and saved back to it after every write. The password that ProgramThread checks is
whatever stands at 0x6F0.

Usage: radio.py MEMORY_FILE [LINK]    (LINK defaults to /dev/ttyUSB9)
It prints the link's name once it is ready, and removes the link when it ends.
"""
import os
import signal
import sys
import tty

SIZE = 0x800
HEADER = b"PROGRAM"
ACK = b"\x06"
MODEL_INFO = 0x6B8


def load(path):
    try:
        with open(path, "rb") as f:
            data = f.read(SIZE)
    except FileNotFoundError:
        data = b""
    return bytearray(data.ljust(SIZE, b"\xff"))


def save(path, memory):
    with open(path, "wb") as f:
        f.write(memory)


class Radio:
    def __init__(self, path):
        self.path = path
        self.memory = load(path)
        self.session = False

    def answer(self, buffer):
        """Takes the whole commands off the front of buffer and returns the reply to them."""
        reply = bytearray()
        while buffer:
            command = buffer[0]
            if command == HEADER[0]:
                if len(buffer) < len(HEADER) and HEADER.startswith(bytes(buffer)):
                    break
                if buffer[:len(HEADER)] == HEADER:
                    del buffer[:len(HEADER)]
                    self.session = True
                    reply += ACK
                else:
                    del buffer[0]
            elif not self.session:
                del buffer[0]
            elif command in (0x52, 0x57):
                if len(buffer) < 4:
                    break
                address = buffer[1] * 0x100 + buffer[2]
                size = buffer[3]
                if command == 0x52:
                    del buffer[:4]
                    reply += bytes([0x57, address >> 8, address & 0xFF, size])
                    reply += self.memory[address:address + size]
                else:
                    if len(buffer) < 4 + size:
                        break
                    self.memory[address:address + size] = buffer[4:4 + size]
                    del buffer[:4 + size]
                    save(self.path, self.memory)
                    reply += ACK
            else:
                del buffer[0]
                if command == 0x02:
                    reply += self.memory[MODEL_INFO:MODEL_INFO + 8]
                elif command == 0x06:
                    reply += ACK
                elif command == 0x45:
                    self.session = False
        return bytes(reply)


def main():
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    radio = Radio(sys.argv[1])
    link = sys.argv[2] if len(sys.argv) > 2 else "/dev/ttyUSB9"
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(link, flush=True)
    buffer = bytearray()
    try:
        while True:
            data = os.read(master, 256)
            os.write(master, data)
            buffer += data
            reply = radio.answer(buffer)
            if reply:
                os.write(master, reply)
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
