#!/usr/bin/env python3
"""Stand-in for the radio, which these machines lack.

Makes a pseudo-terminal, links its other side at a serial port name that Mono lists (default
/dev/ttyUSB0), and answers the program's frames (TxFrames) from a 0x800-byte memory image:

    python3 stubs/radio/radio.py [--port PATH] [--answer N] [IMAGE]

The image is read from IMAGE where that file exists (else it starts zeroed) and is written back
to it at the end of a session that wrote to it. With --answer N it answers only the first N
frames and then falls silent, as a radio that stops answering. Stop it with Ctrl+C.
"""
import argparse
import os
import select
import signal
import tty

SIZE = 0x800
ACK = b'\x06'


def read(fd, count):
    data = b''
    while len(data) < count:
        data += os.read(fd, count - len(data))
    return data


def serve(fd, image, path, answer):
    session = wrote = False
    while True:
        cmd = read(fd, 1)[0]
        if answer is not None:
            if answer == 0:
                signal.pause()
            answer -= 1
        if cmd == 0x06:                                 # cmd_ECHO, also outside a session
            os.write(fd, ACK)
        elif cmd == 0x02 and select.select([fd], [], [], 0.05)[0]:
            if read(fd, 7) == b'PROGRAM':               # cmd_PROGRAM: 0x02 "PROGRAM", a new session
                session = True
                os.write(fd, ACK)
        elif cmd == 0x02:                               # cmd_MODEL: 0x02 alone; the image's first 8 bytes
            os.write(fd, bytes(image[:8]))
        elif cmd == 0x52 and session:                   # cmd_Read: 'R', address, size
            high, low, size = read(fd, 3)
            address = high << 8 | low
            os.write(fd, bytes([0x57, high, low, size]) + bytes(image[address:address + size]))
        elif cmd == 0x57 and session:                   # cmd_Write: 'W', address, size, data
            high, low, size = read(fd, 3)
            address = high << 8 | low
            image[address:address + size] = read(fd, size)
            wrote = True
            os.write(fd, ACK)
        elif cmd == 0x45:                               # cmd_EXIT
            if wrote and path:
                with open(path, 'wb') as f:
                    f.write(image)
            session = wrote = False


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the radio on a pseudo-terminal.')
    parser.add_argument('--port', default='/dev/ttyUSB0', help='where to link the serial port')
    parser.add_argument('--answer', type=int, metavar='N', help='answer only the first N frames')
    parser.add_argument('image', nargs='?', help='the memory image file')
    args = parser.parse_args()

    image = bytearray(SIZE)
    if args.image and os.path.exists(args.image):
        with open(args.image, 'rb') as f:
            data = f.read(SIZE)
        image[:len(data)] = data

    master, slave = os.openpty()  # the slave stays open, so the master never reads EOF
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    print('radio stand-in on ' + args.port, flush=True)
    try:
        serve(master, image, args.image, args.answer)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    main()
