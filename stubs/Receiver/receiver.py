#!/usr/bin/env python3
"""Receiver stand-in: stands in for the wireless logger receiver (base station) on a serial port.

Serves this program here (AnalysisMD's ComMD): a Modbus RTU slave (address 1) on one end of a socat
pseudo-terminal pair, answering FC3 (read) and FC16 (write) of holding registers laid out as the
register map in src/ComMD.cs, from a simulated receiver: fixed ID and a running clock, the
transmitters and relay routes of receiver.json, channel values that move with time, alarms against
the limits the program writes, a recorded-data buffer per transmitter, and the flags the program polls.

    python3 stubs/Receiver/receiver.py [LINK]      (LINK defaults to /tmp/md8-receiver)

prints LINK (the port name for PC settings) once it is ready and serves until stopped (SIGTERM/^C).
With RECEIVER_BUFFER_ID=<hex ID> in its environment the collected-data buffer answers with that transmitter ID
(a block mixed up with another transmitter's, as a radio clash gives).
It builds ptyshim.so next to it when missing: Mono needs LD_PRELOAD=<that file> to open the pty.
"""
import json, math, os, select, signal, struct, subprocess, sys, time
from datetime import datetime

HERE = os.path.dirname(os.path.abspath(__file__))
EMPTY = 32771
LIMITS = ["HiHi", "Hi", "Low", "LowLow", "UpDev", "DownDev", "AdditionHigh", "AdditionLow"]


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def id_regs(i):
    return [(i >> 16) & 0xFFFF, i & 0xFFFF]


def float_regs(v):
    return list(struct.unpack(">HH", struct.pack(">f", v)))


def reg_float(r):
    return struct.unpack(">f", struct.pack(">HH", r[0], r[1]))[0]


def str_regs(s, n):
    return ([ord(c) for c in s] + [0] * n)[:n]


def time_regs(t):
    if t is None:
        return [0] * 6
    d = datetime.fromtimestamp(t)
    return [d.year, d.month, d.day, d.hour, d.minute, d.second]


def regs_time(r):
    return None if r[0] < 1971 else datetime(*r[:6]).timestamp()


class Pulse:
    """A flag that is served true from start() until it has been polled and `secs` have passed."""
    def __init__(self):
        self.on, self.until, self.seen = False, 0.0, None

    def start(self, secs):
        self.on, self.until, self.seen = True, time.time() + secs, None

    def read(self, mark=True):
        now = time.time()
        if self.on and self.seen is not None and now >= self.until and now - self.seen >= 1.0:
            self.on = False
        if self.on and mark and self.seen is None:
            self.seen = now
        return self.on


class Tx:
    def __init__(self, c):
        self.id = int(c["id"], 16)
        self.type, self.signal, self.battery = c.get("type", 1), c.get("signal", 4), c.get("battery", 4)
        self.ac, self.fault = c.get("ac", False), c.get("fault", 0)
        chs = c.get("ch", [{"unit": "℃", "decimals": 1, "base": 20.0, "amp": 2.0, "period": 1200},
                           {"unit": "%RH", "decimals": 1, "base": 50.0, "amp": 5.0, "period": 1800}])
        self.gen = [(ch["base"], ch["amp"], ch["period"]) for ch in chs]
        s = [c.get("sampling", 60), 0, 0, 0, 0, 0]           # transmitter settings block (50 registers)
        for k, ch in enumerate(chs):
            lim = c.get("limits", [{}, {}])[k]
            s += [0x100 | ch["decimals"]] + str_regs(ch["unit"], 4) + [sum(1 << i for i, n in enumerate(LIMITS) if n in lim)]
            for n in LIMITS:
                s += float_regs(lim.get(n, EMPTY))
        self.setting = s
        self.alarm, self.event, self.pending = [0, 0], None, False
        self.monitor, self.log, self.set = Pulse(), Pulse(), Pulse()

    def ch(self, k):                                            # (enabled, decimals, unit, limit bits, limits)
        b = 6 + k * 22
        r = self.setting[b:b + 22]
        return (r[0] & 0x100) != 0, r[0] & 0xFF, "".join(chr(x) for x in r[1:5] if x), r[5], \
            [reg_float(r[6 + i * 2:8 + i * 2]) for i in range(8)]

    def value(self, k, t):
        base, amp, period = self.gen[k]
        v = base + amp * math.sin(2 * math.pi * t / period + (self.id % 97) / 15.0 + k)
        return round(v, self.ch(k)[1])

    def addition(self, k, t):                                   # integrated value: value x fraction of the day
        return round(self.value(k, t) * (t % 86400) / 86400, 1)

    def codes(self, t):                                         # alarm code per channel: 1 Hi 2 Low 3 HiHi 4 LowLow
        out = []
        for k in range(2):
            en, _, _, bits, lim = self.ch(k)
            v, c = self.value(k, t), 0
            if en:
                if bits & 1 and v >= lim[0]: c = 3
                elif bits & 2 and v >= lim[1]: c = 1
                elif bits & 8 and v <= lim[3]: c = 4
                elif bits & 4 and v <= lim[2]: c = 2
            out.append(c)
        return out


class Receiver:
    def __init__(self, cfg):
        self.id = int(cfg["receiver_id"], 16)
        self.offset, self.output = 0.0, False
        self.t0 = time.time() - cfg.get("history_hours", 6) * 3600
        self.monitor_default = cfg.get("monitor_seconds", 60)
        self.last_monitor, self.last_event = time.time(), 0
        self.tx = {}
        for c in cfg.get("relays", []) + cfg["transmitters"]:
            self.tx[int(c["id"], 16)] = Tx(c)
        self.slots = [[] for _ in range(256)]                   # slot 0 = manual-test route
        n = 1
        for c in cfg["transmitters"]:
            if c.get("registered", True):
                self.slots[n] = [int(v, 16) for v in c.get("via", [])] + [int(c["id"], 16)]
                n += 1
        self.noreg = [int(c["id"], 16) for c in cfg["transmitters"] if not c.get("registered", True)]
        self.mem = {0x0100: 1}                                  # receiver settings (TriggerNum = 1)
        self.manual, self.buffer, self.uid = Pulse(), None, 0
        self.buffer_id = int(os.environ.get("RECEIVER_BUFFER_ID", "0"), 16)

    def now(self):
        return time.time() + self.offset

    def get(self, i):
        if i not in self.tx:
            self.tx[i] = Tx({"id": "%X" % i})
        return self.tx[i]

    def terminals(self):
        return [s for s in self.slots[1:] if s]

    def monitor_cycle(self):
        m = "".join(chr(self.mem.get(0x0040 + i, 0)) for i in range(16) if self.mem.get(0x0040 + i, 0))
        for unit, secs in (("min", 60), ("hour", 3600)):
            if m.endswith(unit) and m[:-len(unit)].isdigit():
                return int(m[:-len(unit)]) * secs
        return self.monitor_default

    def tick(self):
        t = self.now()
        if time.time() - self.last_monitor >= self.monitor_cycle():
            self.last_monitor = time.time()
            for r in self.terminals():
                self.get(r[-1]).monitor.start(1.0)
        for r in self.terminals():
            tx = self.get(r[-1])
            codes = tx.codes(t)
            if codes != tx.alarm:
                tx.alarm = codes
                self.last_event = max(int(t), self.last_event + 1)
                tx.event = (self.last_event, codes, [tx.value(k, t) for k in range(2)], [tx.addition(k, t) for k in range(2)])
                tx.pending = True

    # ---- reads -------------------------------------------------------------------------------
    def block(self, a):
        """(base, registers) of the block holding address a."""
        t = self.now()
        terms = self.terminals()
        if a < 0x0010:
            txs = [self.get(r[-1]) for r in terms]
            st = (self.output * 1 | self.manual.read() * 2 | any(any(x.alarm) for x in txs) * 8 |
                  any(x.pending for x in txs) * 16 | any(x.fault for x in txs) * 32 |
                  any(x.monitor.read(False) for x in txs) * 64)
            return 0, id_regs(self.id) + [2, 535, len(terms), len(self.noreg), st, 0, 255]
        if a < 0x0020:
            return 0x0010, time_regs(t)
        if 0x0040 <= a < 0x0300:
            return a, [self.mem.get(a, 0)]
        if 0x0300 <= a < 0x0314:
            return 0x0300, sum((id_regs(i) for i in (self.noreg + [EMPTY] * 10)[:10]), [])
        if 0x0400 <= a < 0x0500:
            r = self.slots[a - 0x0400]
            if not r:
                return a, [0]
            x = self.get(r[-1])
            return a, [x.monitor.read() * 1 | x.log.read() * 4 | x.pending * 16 | bool(x.fault) * 32 | x.set.read() * 64]
        if 0x0500 <= a < 0x0517:
            return 0x0500, self.log_header()
        if 0x1000 <= a < 0xE000:
            area, n = (a - 0x1000) // 0x2000, (a - 0x1000) % 0x2000 // 32
            if a >= 0x9000:
                n = (a - 0x9000) // 64
                base = 0x9000 + n * 64
                r = self.slots[n]
                return base, (self.get(r[-1]).setting if r else [])
            base, r = 0x1000 + area * 0x2000 + n * 32, self.slots[n]
            if area == 0:
                return base, [len(r)] + sum((id_regs(i) + [self.get(i).type << 8 | 2] for i in r), [])
            if area == 1:
                regs = [len(r)]
                for i in r:
                    x, c = self.get(i), self.get(i).alarm if i == r[-1] else [0, 0]
                    regs += [(x.signal & 0xFF) << 8 | (x.battery & 0xFF), 1 << 8 | x.ac, c[0] << 8 | c[1], x.fault]
                return base, regs
            if not r:
                return base, []
            x = self.get(r[-1])
            if area == 2:
                regs = id_regs(x.id) + [x.type << 8 | 2] + time_regs(t)
                for k in range(2):
                    en, dec, unit, _, _ = x.ch(k)
                    regs += [en << 8 | dec] + str_regs(unit, 4) + float_regs(x.value(k, t)) + float_regs(x.addition(k, t))
                return base, regs
            e = x.event or (None, [0, 0], [0.0, 0.0], [0.0, 0.0])
            x.pending = False
            regs = id_regs(x.id) + time_regs(e[0]) + time_regs(self.t0) + [2, 2, x.fault]
            for k in range(2):
                regs += [e[1][k]] + float_regs(e[2][k]) + float_regs(e[3][k])
            return base, regs
        if 0xE000 <= a < 0xE000 + 8000:
            k, i = (a - 0xE000) // 4000, (a - 0xE000) % 4000 // 2
            vals = self.buffer["values"][k] if self.buffer else []
            return a - (a - 0xE000) % 2, (float_regs(vals[i]) if i < len(vals) else [])
        return None, None

    def log_header(self):
        b = self.buffer
        if not b:
            return [0] * 23
        x = self.get(b["id"])
        regs = id_regs(self.buffer_id or b["id"]) + [b["uid"], len(b["values"][0]), 0, 2, b["secs"]] + time_regs(b["first"])
        for k in range(2):
            en, dec, unit, _, _ = x.ch(k)
            regs += [en << 8 | dec] + str_regs(unit, 4)
        return regs

    def read(self, addr, count):
        out, cache = [], {}
        for a in range(addr, addr + count):
            base, regs = cache.get(a) or self.block(a)
            if base is None:
                return None
            for i in range(len(regs)):
                cache[base + i] = (base, regs)
            out.append(regs[a - base] if a - base < len(regs) else 0)
        return out

    # ---- writes ------------------------------------------------------------------------------
    def write(self, addr, r):
        if addr == 0x0010 and len(r) == 6:
            self.offset = regs_time(r) - time.time()
        elif addr == 0x0020:
            self.command(r + [0] * 10)
        elif 0x0040 <= addr and addr + len(r) <= 0x0300:
            for i, v in enumerate(r):
                self.mem[addr + i] = v
        elif addr == 0x0300 and len(r) == 20:
            self.noreg = [i for i in (r[k] << 16 | r[k + 1] for k in range(0, 20, 2)) if i != EMPTY]
        elif 0x1000 <= addr < 0x3000 and (addr - 0x1000) % 32 == 0:
            n = (addr - 0x1000) // 32
            self.slots[n] = [r[1 + k * 3] << 16 | r[2 + k * 3] for k in range(r[0])]
        elif 0x9000 <= addr < 0xE000 and (addr - 0x9000) % 64 == 0 and len(r) == 50:
            s = self.slots[(addr - 0x9000) // 64]
            if not s:
                return False
            x = self.get(s[-1])
            x.setting = list(r)
            x.set.start(1.0 + 0.5 * len(s))
        else:
            return False
        return True

    def command(self, c):
        terms = [self.get(r[-1]) for r in self.terminals()]
        if c[0] in (1, 2):                                      # reset / forced timeout
            self.manual = Pulse()
            for x in terms:
                x.monitor, x.log, x.set = Pulse(), Pulse(), Pulse()
            if c[0] == 1:
                self.buffer = None
        elif c[0] in (3, 4):                                    # contact output on / off
            self.output = c[0] == 3
        elif c[0] == 5:                                         # manual test communication
            self.manual.start(2.0 + 0.5 * len(self.slots[0]))
        elif c[0] == 6:                                         # cancel: 8 monitoring, 16 collection, 0x40 manual
            for x in terms:
                if c[1] & 8: x.monitor = Pulse()
                if c[1] & 16: x.log = Pulse()
            if c[1] & 0x40:
                self.manual = Pulse()
        elif c[0] == 7:                                         # clear the collected-data buffer
            self.buffer = None
        elif c[0] == 8:                                         # collect: ID, count, bank, start (0 = from the first)
            self.collect(c[1] << 16 | c[2], c[3], regs_time(c[5:11]))
        elif c[0] == 9:                                         # register a transmitter under the receiver
            i = c[1] << 16 | c[2]
            if i in self.noreg:
                self.noreg.remove(i)
            if not any(r and r[-1] == i for r in self.slots[1:]):
                self.slots[len(self.terminals()) + 1] = [i]
        else:
            return False
        return True

    def collect(self, i, num, start):
        x = self.get(i)
        secs = x.setting[0] or 60
        last = int(self.now() // secs)
        first = max(math.ceil(self.t0 / secs), last - 15999)
        k0 = first if start is None else max(first, math.ceil(start / secs))
        n = max(0, min(num, 2000, last - k0 + 1))
        self.uid = self.uid % 100 + 1
        self.buffer = {"id": i, "uid": self.uid, "secs": secs, "first": k0 * secs,
                       "values": [[x.value(k, (k0 + j) * secs) for j in range(n)] for k in range(2)]}
        hops = next((len(r) for r in self.slots[1:] if r and r[-1] == i), 1)
        x.log.start(1.0 + 0.5 * hops)

    # ---- Modbus RTU ------------------------------------------------------------------------------
    def answer(self, f):
        fc = f[1]
        try:
            body = self.request(f)
        except Exception as e:                                  # bad values: exception reply, keep serving
            print("receiver: %r" % e, file=sys.stderr)
            body = None
        if body is None:
            body = bytes([1, fc | 0x80, 2])
        c = crc16(body)
        return body + bytes([c & 0xFF, c >> 8])

    def request(self, f):
        self.tick()
        fc = f[1]
        if fc == 3:
            addr, cnt = struct.unpack(">HH", f[2:6])
            regs = self.read(addr, cnt) if 0 < cnt <= 125 else None
            body = bytes([1, 3, cnt * 2]) + struct.pack(">%dH" % cnt, *regs) if regs is not None else None
        elif fc == 16:
            addr, cnt = struct.unpack(">HH", f[2:6])
            ok = self.write(addr, list(struct.unpack(">%dH" % cnt, f[7:7 + cnt * 2])))
            body = bytes(f[:6]) if ok else None
        else:
            body = None
        return body


def frame_length(buf):
    if len(buf) < 7:
        return 0
    return 7 + buf[6] + 2 if buf[1] == 16 else 8


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/tmp/md8-receiver"
    side = link + ".side"
    shim = os.path.join(HERE, "ptyshim.so")
    if not os.path.exists(shim):
        subprocess.check_call(["gcc", "-shared", "-fPIC", "-O2", "-o", shim, os.path.join(HERE, "ptyshim.c"), "-ldl"])
    with open(os.path.join(HERE, "receiver.json"), encoding="utf-8") as fp:
        rcv = Receiver(json.load(fp))
    for p in (link, side):
        if os.path.lexists(p):
            os.unlink(p)
    socat = subprocess.Popen(["socat", "pty,raw,echo=0,link=" + link, "pty,raw,echo=0,link=" + side])

    def stop(*_):
        socat.terminate()
        socat.wait(5)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    while not (os.path.exists(link) and os.path.exists(side)):
        if socat.poll() is not None:
            sys.exit("socat failed")
        time.sleep(0.05)
    fd = os.open(side, os.O_RDWR | os.O_NOCTTY)
    print(link, flush=True)
    buf = b""
    while socat.poll() is None:
        if not select.select([fd], [], [], 0.5)[0]:
            buf = b""                                           # a pause ends any partial frame
            continue
        try:
            buf += os.read(fd, 4096)
        except OSError:                                         # the pty pair is gone
            break
        while buf:
            if buf[0] != 1:
                buf = buf[1:]
                continue
            n = frame_length(buf)
            if n == 0 or len(buf) < n:
                break
            f, buf = buf[:n], buf[n:]
            if crc16(f[:-2]) == f[-2] | f[-1] << 8:
                os.write(fd, rcv.answer(f))
            else:
                buf = b""


if __name__ == "__main__":
    main()
