/*
 * Stand-in for the Windows device libraries the program P/Invokes (hid, setupapi, cfgmgr32,
 * kernel32, user32, winusb, JLink_x64, inpoutx64), so it runs under Mono on Linux against
 * simulated devices instead of USB hardware. Every DLL name maps to this one file (dllmap), so all
 * views share one state.
 *
 * Devices plugged in: CYNERO_DEVICES, read at each enumeration: unset or "all" = all, "none" =
 * nothing, else a comma list of kit (HID 1E4E:720D), ej899 (720B), ej732 (7401), alratro (HID
 * E000:0002 mi_00 with R32 framing, plus its WinUSB interface mi_01) and camera (not a device of
 * this library). Writes are stored and read back. Register spaces: kit RegOp 0x11 (local), 0x14/0x15
 * (CC) and 0x12/0x52 (I2C to the I2CM_SetInfo slave, 16-bit address) are 64 KiB byte spaces per
 * device; I2C slaves keep one space per address width (1, 2, 4 bytes); slave 0xB0 with a 4-byte
 * address, R32, kit SPI (0x40/0x41 with zero delay) and J-Link reach one ALRATRO memory; WinUSB bulk
 * writes land in it at the address in 0x40020700. CC bursts over 128 bytes go through the kit
 * buffer at 0x8200 of the local space. E-marker registers (kit 0x41, byte addresses, one space per
 * SOP) are taken big-endian, returned LE. The e-marker OTP is one 256-byte space, bank b at b*64;
 * over I2C (1-byte address, any slave) B1 is its offset, B3 writes and B2 reads a byte there and
 * step B1, and a B3 write sets 61 bit 0 (done). I2C (2-byte address) 82CC written with top byte 14
 * erases the 256 bytes of SOP' MTP at the upper half of 82D0.
 * An I2C slave whose last write was a DDC2BI packet (first byte 51h) answers a read without
 * address bytes with a DDC2BI acknowledge (length 85h, command 0Ch at [6]). The J-Link probe
 * reports a connection only while alratro is plugged in.
 *
 * Presets of every 16-bit space: F000=A2 (EJ899/OIAC chip id), 800B=A1 (Saturn), F1F0=A0 (EJ732
 * CHIP_ID), F1F2=20 (EJ732 boot ok); ALRATRO: 40020000=A0 (CHIP_ID), 4002023C=600 (boot status),
 * 40020830/40020834=07800438 (video output and frame 1920x1080, read by the AV capture engine).
 *
 * ALRATRO firmware, only what the bench and the USB link test wait for: 40020800=E1000001 (version);
 * 40020834 non-zero (the bench's A/V play record); 40020830 written 1-4 (the bench's USB mode: U2-P,
 * U2-S, U3-P, U3-S) picks the product id it enumerates with (0001 PU2, 0003 SU2, 0002 PU3, 0004 SU3),
 * any other value (power-on) gives PU3; 40020820 test state (E0 ready). Actions written to 4002082C:
 * A1A1A1A1 forces USB2 (mode 1, or 2 from an S mode), B2B2B2B2 outputs the bin (state device byte
 * E1). Writing bit 0 of 40020240 resets the chip: state E0, 40020830 back to its power-on value.
 * Frame out (Access Test's SPI Get Frame): EEEEEEEE written to 40020800 (which then reads the version
 * again) starts it with the host config at 2001D020 (alg, width, height, P mode, 10-bit, ...): a grey
 * YUV 4:2:0 frame (8-bit NV12 or 16-bit samples, w*h*3/2 or w*h*3 bytes of 80) at A0000000, its
 * record at 2001D000 (ready EEEEEEEE, ack D0D1D2D3, flag, offset 0, size, count from 1); each host
 * ack (AAAAAAAA written to 2001D004) hands out the next frame, count + 1, up to 32 frames.
 *
 * Self-clearing: 818B bit 7 (Saturn erase). An actuator mailbox at A runs its I2C transfer when 1 or
 * 2 is written to A right after the host's header burst to A+1 (DevCyneRo.I2CM_Actuator_ExecTask),
 * on the bus behind the chip: its slaves have spaces of their own (a redriver behind the PD chip at C0
 * keeps its registers in that bus's slave C0 1-byte-address space).
 * The kit's I2C bus has slaves at A0 (an EEPROM: plain memory), B0 (ALRATRO) and C0 (the PD chip):
 * a transfer of no bytes (a probe) to any other address gets NAK (E0).
 * The PD chip at C0 (16-bit space of slave C0) has a partner attached: 80D3 bit 7 clear attaches
 * (80DD bit 3, 8008 bit 4 ready, bit 1 source unless 80D0 bit 1 or 809A bit 5 asks for sink, then 80DD
 * bit 6 UFP; 8354 = PD 3.0), set detaches; 8005 bit 3 answers the capabilities 818F bits 1-0 ask
 * (01 source, 11 sink) at 8050 with the count in 8009 bits 6-4 and 8010 bit 2; 80DC = 88 answers the
 * SVDM in 80D8 (1 identity, 2 SVIDs, 3 modes) with its ACK bit in 8110 and the count in 80DC bits
 * 6-4, and 80DC = n then shows object n at 80D4-80D7. Its interrupt registers clear the bits written
 * as 1. Swaps are not answered.
 * Kit PD command (local space): 834F = 1 answers the message in 8345/830C into 8328: a structured
 * VDM (type 1) with its ACK (830C | 40), others with 830C.
 *
 * ROM-loader engine over an SPI NOR flash (JEDEC EF 40 16, erase 20/D8/60, program 02, read 03,
 * status 05) of each chip; codes written to CMD run at once, then CMD reads 0:
 *   16-bit spaces, EJ899 ROMLD: F100-F103 flash address LE, F104-F105 buffer, F106-F107 length,
 *   F108 CMD, F109 busy, always 0, F10A byte to send, F10B byte read, F114-F117 CRC compare LE,
 *   F118 bit 1 CRC mode / bit 4 CRC error. EJ732 (FunIsp.RF_Addr) the same at F1B0-F1B3, F1B4-F1B5,
 *   F1B8-F1B9, F1C0 CMD (EXT_DMA_ENABLE), F1C1 busy, F1BC, F1BD, F1CC-F1CF, F1C5.
 *   EJ899 MTP: window C000-DFFF; F160 (MTP_CMD) 2 fills it with FF, 3 fills the 256 bytes at
 *   C000 + (F15C-F15D offset & 1F00); its running bit 4 always reads 0.
 *   ALRATRO: 40020200 flash address, 204 buffer, 208 length, 20C byte to send (bits 0-7) and byte
 *   read (bits 8-15), 210 CMD (bits 0-3), 214 bit 9 CRC mode / bit 12 CRC error, 21C CRC compare.
 *   CMD: 1 read length bytes at the flash address into the buffer (CRC mode: CRC-32 of them against
 *   the compare value), 2 send the byte, 3 send it and end, 5 read one byte and end, 6 send length
 *   buffer bytes and end, 7 read length bytes into the buffer and end.
 * Boot: at start and after each call that wrote non-volatile memory, every chip reloads its version
 * registers from its memory: an EJ899 image (EF BE) in the flash, else in the MTP
 * window, sets 80F4-80FF and F322-F323 from its register stream (absent ones 0); an EJ732 image (CA FE)
 * 90F4-90FB from its bytes 2000-2007; an enabled e-marker bank 0 (byte FF = A0) registers FA-FD of
 * that SOP from its bytes FA-FD. Memory without an image leaves them as they are.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

enum { HID = 1, WINUSB = 2, PARENT = 3, KIT = 0, R32 = 1, ND = 5, BUF = 1124, MAXD = 1100 };
enum { K_L = 1, K_CC, K_RX, K_I2C, K_EMR, K_MTP, K_SN, K_OTP, K_ALR };
#define SP(d, k, s) ((uint32_t)(d) << 24 | (uint32_t)(k) << 16 | (s))
#define FL 0x800000u
#define ALR SP(0xFF, K_ALR, 0)
#define H_FILE 0x7F000100u
#define H_USB 0x7F000200u
#define H_SET 0x7F100000u

static const struct { const char *tok; int cls, fr, vid, pid; const char *path; } devs[ND] = {
    {"kit", HID, KIT, 0x1E4E, 0x720D, "\\\\?\\hid#vid_1e4e&pid_720d#7&1a2b3c00&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}"},
    {"ej899", HID, KIT, 0x1E4E, 0x720B, "\\\\?\\hid#vid_1e4e&pid_720b#7&1a2b3c01&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}"},
    {"ej732", HID, KIT, 0x1E4E, 0x7401, "\\\\?\\hid#vid_1e4e&pid_7401#7&1a2b3c02&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}"},
    {"alratro", HID, R32, 0xE000, 0x0002, "\\\\?\\hid#vid_e000&pid_0002&mi_00#7&1a2b3c03&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}"},
    {"alratro", WINUSB, R32, 0xE000, 0x0002, "\\\\?\\usb#vid_e000&pid_0002&mi_01#7&1a2b3c03&0&0001#{86ade2a4-72fd-4f90-85a2-08db66753c5c}"},
};
static const uint8_t hidguid[16] = {0xB2, 0x55, 0x1E, 0x4D, 0x6F, 0xF1, 0xCF, 0x11, 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30};
static const uint8_t usbguid[16] = {0xA4, 0xE2, 0xAD, 0x86, 0xFD, 0x72, 0x90, 0x4F, 0x85, 0xA2, 0x08, 0xDB, 0x66, 0x75, 0x3C, 0x5C};
static const uint8_t jedec[3] = {0xEF, 0x40, 0x16};

typedef struct { uint32_t cb; uint8_t guid[16]; uint32_t flags; uintptr_t res; } IFDATA;
typedef struct { uint32_t cb; uint8_t guid[16]; uint32_t inst; uintptr_t res; } DEVINFO;
typedef struct { uint32_t cmd, fa, buf, len, wb, rb, cmp, cfg, w; } ENG;
static const ENG E16 = {0xF108, 0xF100, 0xF104, 0xF106, 0xF10A, 0xF10B, 0xF114, 0xF118, 2};
static const ENG E732 = {0xF1C0, 0xF1B0, 0xF1B4, 0xF1B8, 0xF1BC, 0xF1BD, 0xF1CC, 0xF1C5, 2};
static const ENG EA = {0x40020210, 0x40020200, 0x40020204, 0x40020208, 0x4002020C, 0x4002020D, 0x4002021C, 0x40020215, 4};

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static __thread int lasterr;
static uint8_t rsp[ND][BUF], req[BUF], tmp[65536], ports[65536], slave[ND], pin;
static struct { uint32_t sp, a, n; } lb;                       /* last header burst (mailbox) */
static struct { uint32_t fl, a; int pos; uint8_t cmd; } S;     /* current SPI transaction */

static int fail(int e) { lasterr = errno = e; return 0; }
static uint32_t be16(const uint8_t *p) { return p[0] << 8 | p[1]; }
static uint32_t be32(const uint8_t *p) { return (uint32_t)p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3]; }
static uint32_t le32(const uint8_t *p) { return (uint32_t)p[3] << 24 | p[2] << 16 | p[1] << 8 | p[0]; }
static uint32_t clamp(uint32_t n) { return n > MAXD ? MAXD : n; }
static int in(uint32_t x, uint32_t a, uint32_t n) { return x - a < n; }

static int plugged(int e)
{
    const char *s = getenv("CYNERO_DEVICES");
    char b[256], *t, *sv;
    if (!s || !*s || !strcasecmp(s, "all")) return 1;
    snprintf(b, sizeof b, "%s", s);
    for (t = strtok_r(b, ", ", &sv); t; t = strtok_r(NULL, ", ", &sv))
        if (!strcasecmp(t, devs[e].tok)) return 1;
    return 0;
}

/* ---- sparse memory: 4 KiB pages keyed by (space, address) ---- */
typedef struct page { uint32_t sp, base; struct page *next, *dn; int dirty; uint8_t d[4096]; } page;
static page *tab[4096], *dirty;
static char nvdir[4096];
static void load(void), boot(void);

static int is16(uint32_t sp)
{
    int k = sp >> 16 & 0xFF;
    return k == K_L || k == K_CC || k == K_RX || (k == K_I2C && (sp & 0xFF) == 2);
}

static uint8_t fill(uint32_t sp) { return (sp & FL) || (sp >> 16 & 0xFF) == K_MTP ? 0xFF : 0; }    /* blank memory */

static page *at(uint32_t sp, uint32_t a)
{
    static const struct { int alr; uint32_t a; uint8_t v; } pre[] = {
        {0, 0xF000, 0xA2}, {0, 0x800B, 0xA1}, {0, 0xF1F0, 0xA0}, {0, 0xF1F2, 0x20}, {1, 0x40020000, 0xA0}, {1, 0x4002023D, 0x06},
        {1, 0x40020830, 0x38}, {1, 0x40020831, 0x04}, {1, 0x40020832, 0x80}, {1, 0x40020833, 0x07},
        {1, 0x40020834, 0x38}, {1, 0x40020835, 0x04}, {1, 0x40020836, 0x80}, {1, 0x40020837, 0x07},
        {1, 0x40020800, 0x01}, {1, 0x40020803, 0xE1}, {1, 0x40020820, 0xE0}};
    uint32_t base = a & ~0xFFFu, h = (sp * 31 + (base >> 12)) & 4095, i;
    page *p;
    if (!*nvdir) load();
    for (p = tab[h]; p; p = p->next)
        if (p->sp == sp && p->base == base) return p;
    p = malloc(sizeof *p);
    p->sp = sp, p->base = base, p->next = tab[h], tab[h] = p, p->dirty = 0;
    memset(p->d, fill(sp), 4096);
    for (i = 0; i < sizeof pre / sizeof pre[0]; i++)
        if ((pre[i].alr ? sp == ALR : is16(sp)) && (pre[i].a & ~0xFFFu) == base) p->d[pre[i].a & 0xFFF] = pre[i].v;
    return p;
}

static uint8_t *pg(uint32_t sp, uint32_t a) { return at(sp, a)->d + (a & 0xFFF); }

/* ---- non-volatile memory (flash, EJ899 MTP window C000-DFFF, e-marker MTP/SN/OTP, EEPROM at A0) is kept
 * between runs: a file a written page, named space-address, in CYNERO_CHIPS, else "chips" beside this
 * library; loaded (and booted) at the first access, written back at the end of each call that wrote it ---- */
static int nv(uint32_t sp, uint32_t base)
{
    int k = sp >> 16 & 0xFF;
    return (sp & FL) || k == K_MTP || k == K_SN || k == K_OTP || (k == K_I2C && (sp >> 8 & 0xFF) == 0xA0) || (is16(sp) && in(base, 0xC000, 0x2000));
}

static uint8_t *pgw(uint32_t sp, uint32_t a)
{
    page *p = at(sp, a);
    if (!p->dirty && nv(sp, p->base)) p->dirty = 1, p->dn = dirty, dirty = p;
    return p->d + (a & 0xFFF);
}

static void load(void)
{
    const char *s = getenv("CYNERO_CHIPS");
    Dl_info di;
    DIR *dir;
    struct dirent *f;
    uint32_t sp, base;
    FILE *fp;
    if (s && *s) snprintf(nvdir, sizeof nvdir, "%s", s);
    else if (dladdr((void *)load, &di) && strrchr(di.dli_fname, '/')) snprintf(nvdir, sizeof nvdir, "%.*s/chips", (int)(strrchr(di.dli_fname, '/') - di.dli_fname), di.dli_fname);
    else strcpy(nvdir, "chips");
    mkdir(nvdir, 0777);
    if (!(dir = opendir(nvdir))) return;
    while ((f = readdir(dir)))
    {
        char name[4200];
        if (sscanf(f->d_name, "%8x-%8x", &sp, &base) != 2) continue;
        snprintf(name, sizeof name, "%s/%s", nvdir, f->d_name);
        if ((fp = fopen(name, "rb"))) fread(pg(sp, base), 1, 4096, fp), fclose(fp);
    }
    closedir(dir);
    boot();
}

static void save(void)
{
    char name[4200];
    FILE *fp;
    int i;
    if (dirty) boot();                              /* the chips load what their memory now holds */
    for (; dirty; dirty = dirty->dn)
    {
        snprintf(name, sizeof name, "%s/%08x-%08x", nvdir, dirty->sp, dirty->base);
        for (i = 0; i < 4096 && dirty->d[i] == fill(dirty->sp); i++);
        if (i == 4096) unlink(name);
        else if ((fp = fopen(name, "wb"))) fwrite(dirty->d, 1, 4096, fp), fclose(fp);
        dirty->dirty = 0;
    }
}

static void drop(uint32_t sp, uint32_t lo, uint32_t n)    /* erase: the pages are filled with FF */
{
    page *p;
    int h;
    for (h = 0; h < 4096; h++)
        for (p = tab[h]; p; p = p->next)
            if (p->sp == sp && in(p->base, lo, n)) memset(pgw(sp, p->base), 0xFF, 4096);
}

#define st8(sp, a, v) (*pgw(sp, a) = (v))
#define rd8(sp, a) (*pg(sp, a))
static void rd(uint32_t sp, uint32_t a, uint8_t *o, uint32_t n) { while (n--) *o++ = rd8(sp, a++); }
static void ff(uint32_t sp, uint32_t a, uint32_t n) { while (n--) st8(sp, a++, 0xFF); }    /* erased bytes */
static uint32_t rdn(uint32_t sp, uint32_t a, uint32_t w) { uint32_t v = 0; while (w--) v = v << 8 | rd8(sp, a + w); return v; }

/* ---- boot: each chip loads the version registers from the image its memory holds ---- */
static void boot(void)
{
    page *p;
    uint32_t k, h, r, s, m, i, j, b, a, n;
    for (k = 0; k < 3; k++)                    /* EJ899 MTP window, then SPI flash (it wins), then e-marker MTP */
        for (h = 0; h < 4096; h++)
            for (p = tab[h]; p; p = p->next)
            {
                s = p->sp, r = s & ~FL, m = p->base;
                if (k == 2 && (s >> 16 & 0xFF) == K_MTP && !m && p->d[0xFF] == 0xA0)    /* bank 0 enabled */
                    for (i = 0xFA; i < 0xFE; i++) st8(SP(s >> 24, K_EMR, s & 0xFFFF), i, p->d[i]);
                if (k == 2 || !is16(r) || (k ? s == r || m : s != r || m != 0xC000)) continue;
                if (k && p->d[0] == 0xCA && p->d[1] == 0xFE)                          /* EJ732: ODM, FW at 2000 */
                    for (i = 0; i < 8; i++) st8(r, 0x90F4 + i, rd8(s, 0x2000 + i));
                if (p->d[0] != 0xEF || p->d[1] != 0xBE) continue;
                for (i = 0; i < 14; i++) st8(r, i < 12 ? 0x80F4 + i : 0xF316 + i, 0);
                for (a = 0, i = m + p->d[3] + 1; i < m + 0x2000 && (b = rd8(s, i)) != 0xFF && (b & 0x0F) != 0x0D; i += n)
                {                                      /* EJ899 register stream (EJ899_GenImg): 80F4-80FF, F322-F323 */
                    if ((n = (b & 0x0F) == 0x0A || (b & 0x0F) == 0x0B || (b & 0x0F) == 0x0E)) continue;
                    if ((b & 0x0F) == 0x0C) a = (b & 0xF0) << 8 | rd8(s, i + 2) << 4 | rd8(s, i + 1) >> 4, n = (rd8(s, i + 1) & 0x0F) + 1, i += 3;
                    else a = (a & 0xF000) | rd8(s, i + 1) << 4 | b >> 4, n = (b & 0x0F) + 1, i += 2;
                    for (j = 0; j < n; j++)
                        if (in(a + j, 0x80F4, 12) || in(a + j, 0xF322, 2)) st8(r, a + j, rd8(s, i + j));
                }
            }
}

/* ---- SPI NOR flash, fed byte by byte ---- */
static int hasaddr(uint8_t c) { return c == 0x02 || c == 0x03 || c == 0x20 || c == 0xD8; }

static void spi_tx(uint32_t fl, uint8_t b)
{
    if (S.fl != fl) S.pos = 0, S.fl = fl;
    if (S.pos == 0) S.cmd = b, S.a = 0;
    else if (hasaddr(S.cmd) && S.pos <= 3) S.a = S.a << 8 | b;
    else if (S.cmd == 0x02) *pgw(fl, S.a) &= b, S.a++;
    S.pos++;
}

static uint8_t spi_rx(uint32_t fl)
{
    int i = S.pos++ - 1;
    if (S.fl != fl || i < 0) return 0xFF;
    if (S.cmd == 0x9F) return i < 3 ? jedec[i] : 0xFF;
    if (S.cmd == 0x03) return rd8(fl, S.a++);
    return S.cmd == 0x05 || S.cmd == 0x35 || S.cmd == 0x15 ? 0 : 0xFF;
}

static void spi_end(uint32_t fl)
{
    if (S.fl == fl && S.pos)
    {
        if (S.cmd == 0x20) drop(fl, S.a & ~0xFFFu, 0x1000);
        if (S.cmd == 0xD8) drop(fl, S.a & ~0xFFFFu, 0x10000);
        if (S.cmd == 0x60 || S.cmd == 0xC7) drop(fl, 0, 0xFFFFFFFF);
    }
    S.pos = 0;
}

static void run(uint32_t sp, const ENG *e, int code)
{
    uint32_t fl = sp | FL, fa = rdn(sp, e->fa, 4), buf = rdn(sp, e->buf, e->w), n = rdn(sp, e->len, e->w), i, c = ~0u, k;
    if (code == 1 && (rd8(sp, e->cfg) & 2))
    {
        for (i = 0; i < n; i++)
            for (c ^= rd8(fl, fa + i), k = 0; k < 8; k++) c = c >> 1 ^ (0xEDB88320u & -(c & 1));
        st8(sp, e->cfg, (rd8(sp, e->cfg) & ~0x10) | (~c != rdn(sp, e->cmp, 4) ? 0x10 : 0));
    }
    else if (code == 1) for (i = 0; i < n; i++) st8(sp, buf + i, rd8(fl, fa + i));
    else if (code == 2 || code == 3) spi_tx(fl, rd8(sp, e->wb));
    else if (code == 5) st8(sp, e->rb, spi_rx(fl));
    else if (code == 6) for (i = 0; i < n; i++) spi_tx(fl, rd8(sp, buf + i));
    else if (code == 7) for (i = 0; i < n; i++) st8(sp, buf + i, spi_rx(fl));
    if (code == 3 || code >= 5) spi_end(fl);
    st8(sp, e->cmd, 0);
}

static int i2c(int d, uint8_t s, const uint8_t *w, uint32_t wl, uint8_t *o, uint32_t rl);

static void st32(uint32_t a, uint32_t v) { int i; for (i = 0; i < 4; i++) st8(ALR, a + i, v >> 8 * i); }

static void fw(uint32_t a, uint32_t n)    /* ALRATRO firmware: link-test actions, chip reset, frame out */
{
    uint32_t act = rdn(ALR, 0x4002082C, 4), m = rdn(ALR, 0x40020830, 4), i, sz;
    int go = in(0x40020800, a, n) && rdn(ALR, 0x40020800, 4) == 0xEEEEEEEE;
    if (in(0x4002082C, a, n) && act == 0xA1A1A1A1) st32(0x40020830, m == 2 || m == 4 ? 2 : 1);
    if (in(0x4002082C, a, n) && act == 0xB2B2B2B2) st8(ALR, 0x40020820, 0xE1);
    if (in(0x40020240, a, n) && (rd8(ALR, 0x40020240) & 1)) st32(0x40020820, 0xE0), st32(0x40020830, 0x07800438);
    if (go)                                        /* frame out: the first frame */
    {
        sz = rdn(ALR, 0x2001D024, 4) * rdn(ALR, 0x2001D028, 4) * 3 / 2 << (rd8(ALR, 0x2001D030) & 1);
        for (i = 0; i < sz; i++) st8(ALR, 0xA0000000 + i, 0x80);
        st32(0x40020800, 0xE1000001), st32(0x2001D00C, 0), st32(0x2001D010, sz), st32(0x2001D014, 0);
    }
    if (go || (in(0x2001D004, a, n) && rdn(ALR, 0x2001D004, 4) == 0xAAAAAAAA && rdn(ALR, 0x2001D014, 4) < 32))
        st32(0x2001D000, 0xEEEEEEEE), st32(0x2001D004, 0xD0D1D2D3), st32(0x2001D014, rdn(ALR, 0x2001D014, 4) + 1);
}

static int alrpid(void)
{
    static const int pid[5] = {2, 1, 3, 2, 4};
    uint32_t m;
    pthread_mutex_lock(&mx), m = rdn(ALR, 0x40020830, 4), pthread_mutex_unlock(&mx);
    return m < 5 ? pid[m] : 2;
}

static const char *dpath(int e)    /* the ALRATRO's paths carry the product id of its USB mode */
{
    static __thread char b[160];
    char *p;
    if (devs[e].vid != 0xE000) return devs[e].path;
    snprintf(b, sizeof b, "%s", devs[e].path);
    p = strstr(b, "pid_") + 4;
    p[0] = '0', p[1] = '0', p[2] = '0', p[3] = '0' + alrpid();
    return b;
}

static void wr(uint32_t sp, uint32_t a, const uint8_t *src, uint32_t n);

static void act(uint32_t sp, uint32_t A)    /* actuator mailbox: [A+2] target, [A+3] wrLen, [A+4] rdLen */
{
    uint8_t w[256], o[256];
    uint32_t wl = rd8(sp, A + 3), rl = rd8(sp, A + 4), i;
    rd(sp, A + 5, w, wl);
    i2c(sp >> 24 | 0x40, rd8(sp, A + 2), w, wl, o, rl);            /* the bus behind the chip */
    for (i = 0; i < rl; i++) st8(sp, A + 5 + wl + i, o[i]);
    st8(sp, A, 0), st8(sp, A + 1, 1), lb.n = 0;
}

static void pd(uint32_t sp, uint32_t a, uint8_t v, uint8_t old)
{
    static const uint16_t irq[] = {0x800E, 0x8010, 0x8011, 0x80DE, 0x8110, 0x8111, 0x8112, 0x8358, 0x8359};
    static const uint32_t pdo[2][3] = {{2, 0x0A01912C, 0x0002D12C}, {1, 0x0001905A}};
    static const uint32_t vdm[3][5] = {{4, 0xFF00A041, 0x54001E4E, 0x00000123, 0x720D0100}, {2, 0xFF00A042, 0xFF010000}, {2, 0xFF01A043, 0x00000C05}};
    int i, snk = (rd8(sp, 0x80D0) & 2) || (rd8(sp, 0x809A) & 0x20), c = rd8(sp, 0x80D8) - 1;
    for (i = 0; i < 9; i++)
        if (a == irq[i]) st8(sp, a, old & ~v);
    if (a == 0x80D3) st8(sp, 0x80DD, v & 0x80 ? 0 : snk ? 0x48 : 0x08), st8(sp, 0x8008, v & 0x80 ? 0 : snk ? 0x10 : 0x12), st8(sp, 0x8354, 0x20);
    if (a == 0x8005 && (v & 8))
    {
        i = (rd8(sp, 0x818F) & 3) == 3;
        st8(sp, 0x8009, pdo[i][0] << 4), st8(sp, 0x8010, rd8(sp, 0x8010) | 4);
        for (c = 0; c < (int)pdo[i][0]; c++) wr(sp, 0x8050 + 4 * c, (uint8_t *)&pdo[i][c + 1], 4);
    }
    if (a == 0x80DC && v == 0x88 && c >= 0 && c < 3) st8(sp, 0x80DC, vdm[c][0] << 4), st8(sp, 0x8110, rd8(sp, 0x8110) | 1 << c);
    else if (a == 0x80DC && v >= 1 && c >= 0 && c < 3 && v <= vdm[c][0]) wr(sp, 0x80D4, (uint8_t *)&vdm[c][v], 4);
}

static void wr(uint32_t sp, uint32_t a, const uint8_t *src, uint32_t n)
{
    const ENG *e = !is16(sp) ? (sp == ALR ? &EA : NULL) : in(a, E732.fa, 0x20) ? &E732 : &E16;
    uint8_t keep = e && in(e->cfg, a, n) ? rd8(sp, e->cfg) & 0x10 : 0, old;
    uint32_t i, k = sp >> 16 & 0xFF, rx = SP(sp >> 24, K_RX, 0);
    for (i = 0; i < n; i++)
    {
        old = rd8(sp, a + i), st8(sp, a + i, src[i]);
        if ((sp & 0xFFFFFF) == SP(0, K_I2C, 0xC002)) pd(sp, a + i, src[i], old);
    }
    if (!e) return;
    if (in(e->cfg, a, n)) st8(sp, e->cfg, (rd8(sp, e->cfg) & ~0x10) | keep);
    if (in(e->cmd, a, n)) run(sp, e, rd8(sp, e->cmd) & 0x0F);
    if (e == &EA) fw(a, n);
    if (!is16(sp)) return;
    if (in(0x818B, a, n)) st8(sp, 0x818B, rd8(sp, 0x818B) & 0x7F);
    if (in(0xF160, a, n) && (rd8(sp, 0xF160) & 0x0F) == 2) ff(sp, 0xC000, 0x2000);
    if (in(0xF160, a, n) && (rd8(sp, 0xF160) & 0x0F) == 3) ff(sp, 0xC000 + (rdn(sp, 0xF15C, 2) & 0x1F00), 0x100);
    if (k == K_L && a == 0x834F && n == 1 && src[0] == 1) st8(sp, 0x8328, (rd8(sp, 0x8345) & 0x0F) == 1 ? rd8(sp, 0x830C) | 0x40 : rd8(sp, 0x830C));
    if (n >= 4) lb.sp = sp, lb.a = a, lb.n = n;
    else if (n == 1 && (src[0] == 1 || src[0] == 2) && lb.sp == sp && lb.a == a + 1 && lb.n == 4u + rd8(sp, a + 3)) act(sp, a);
    if (a != 0x90E0 || n != 1) return;
    i = rd8(sp, 0x9070) << 8 | rd8(sp, 0x9071);                      /* OIAC: RX chip behind TX */
    if (k == K_CC && src[0] == 0xEA) st8(sp, 0x9061, rd8(rx, i));
    if (k == K_CC && src[0] == 0xEB) wr(rx, i, pg(sp, 0x9072), 1);
    if (k == K_CC && (src[0] == 0xE1 || src[0] == 0xE2)) pin = src[0];
    if (k == K_RX && src[0] == 0xE3) st8(sp, 0x9060, pin == 0xE1 ? 0xA1 : 0xA0);
}

static int i2c(int d, uint8_t s, const uint8_t *w, uint32_t wl, uint8_t *o, uint32_t rl)
{
    static const uint8_t ack[8] = {0x6E, 0x85, 0xC2, 0x00, 0x00, 0x01, 0x0C, 0x74};
    static uint8_t ddc[256];                                    /* slave's last write was a DDC2BI packet */
    uint32_t k, s1 = SP(d, K_I2C, s << 8 | 1), s2 = SP(d, K_I2C, s << 8 | 2), otp = SP(d, K_OTP, 0);
    if (!wl && !rl) return s == 0xA0 || s == 0xB0 || s == 0xC0 ? 0 : 0xE0;
    if (wl) ddc[s] = w[0] == 0x51;
    if (!wl && ddc[s])
    {
        memcpy(o, ack, rl < 8 ? rl : 8);
        return 0;
    }
    if (s == 0xB0 && wl >= 4)
    {
        wr(ALR, be32(w), w + 4, wl - 4), rd(ALR, be32(w), o, rl);
        return 0;
    }
    if (wl == 1 && w[0] == 0xB2)                                    /* e-marker OTP data out */
    {
        for (k = 0; k < rl; k++) o[k] = rd8(otp, rd8(s1, 0xB1)), st8(s1, 0xB1, rd8(s1, 0xB1) + 1);
        return 0;
    }
    if (wl == 2 && !rl && w[0] == 0xB3)                             /* e-marker OTP data in */
        st8(otp, rd8(s1, 0xB1), w[1]), st8(s1, 0xB1, rd8(s1, 0xB1) + 1), st8(s1, 0x61, 1);
    if (wl == 6 && be16(w) == 0x82CC && w[5] == 0x14)               /* e-marker MTP sector erase */
        ff(SP(d, K_MTP, 0), rdn(s2, 0x82D2, 2), 256);
    for (k = 1; k <= 4; k *= 2)
        if (wl > k) wr(SP(d, K_I2C, s << 8 | k), k == 1 ? w[0] : k == 2 ? be16(w) : be32(w), w + k, wl - k);
    if (rl && (wl == 1 || wl == 2 || wl == 4)) rd(SP(d, K_I2C, s << 8 | wl), wl == 1 ? w[0] : wl == 2 ? be16(w) : be32(w), o, rl);
    return 0;
}

/* ---- kit framing: q[1] command, reply error at [4], data from [5] ---- */
static void regop(int d, uint8_t c, const uint8_t *q, uint8_t *o)
{
    uint32_t n = be16(q + 2), t = q[4], a = be16(q + 5), i, L = SP(d, K_L, 0);
    uint32_t sp = c == 0x11 ? L : c == 0x12 || c == 0x52 ? SP(d, K_I2C, slave[d] << 8 | 2) : SP(d, K_CC, 0);
    int big = c == 0x14 && n > 128;
    const uint8_t *p = q + 5;
    if (t == 1) for (i = 0; i < n && i < MAXD / 2; i++) o[i] = rd8(sp, be16(p + 2 * i));
    if (t == 2) for (i = 0; i < n && i < MAXD / 3; i++) wr(sp, be16(p + 3 * i), p + 3 * i + 2, 1);
    if ((t == 3 || t == 0x43) && big) for (i = 0; i < n; i++) st8(L, 0x8200 + i, rd8(sp, a + i));
    else if (t == 3 || t == 0x43) rd(sp, a, o, clamp(n));
    if ((t == 4 || t == 0x44) && big) rd(L, 0x8200, tmp, n), wr(sp, a, tmp, n);
    else if (t == 4 || t == 0x44 || t == 5) wr(sp, a, q + 7, clamp(n));
}

static void kit(int d, const uint8_t *q, uint8_t *r)
{
    uint8_t c = q[1], sop = q[2] & 1, op = q[3], *o = r + 5, b[4] = {q[11], q[10], q[9], q[8]};
    uint32_t a = be16(q + 4), n = clamp(be16(q + 6));
    if (c == 0x11 || c == 0x12 || c == 0x14 || c == 0x15 || c == 0x52) regop(d, c, q, o);
    if (c == 0x21) slave[d] = q[2];
    if (c == 0x22 || c == 0x62) r[4] = i2c(d, q[2], q + 9, clamp(be16(q + 5)), o, clamp(be16(q + 7)));
    if (c == 0x40 && !q[2]) rd(ALR, be32(q + 6), o, clamp(be16(q + 4)));
    if (c == 0x41 && !q[2] && !q[3]) wr(ALR, be32(q + 6), q + 10, clamp(be16(q + 4)));
    else if (c == 0x41 && op == 3) rd(SP(d, K_EMR, sop), a, o, clamp(n * 4));
    else if (c == 0x41 && op == 4) wr(SP(d, K_EMR, sop), a, b, 4);
    else if (c == 0x41 && op == 5) wr(SP(d, K_EMR, sop), a, q + 8, 1);
    if (c != 0x42) return;
    if (op == 0xA0) rd(SP(d, K_SN, sop), 0, o, 256);
    if (op == 0xA1) wr(SP(d, K_SN, sop), a, q + 8, n);
    if (op == 0xB0) rd(SP(d, K_OTP, 0), q[8] * 64, o, n);
    if (op == 0xB1) wr(SP(d, K_OTP, 0), q[8] * 64 + a, q + 10, n), memcpy(o, q + 10, n);
    if (op == 0xC0) ff(SP(d, K_MTP, sop), a, n);
    if (op == 0xC1) rd(SP(d, K_MTP, sop), a, o, 256);
    if (op == 0xC2) wr(SP(d, K_MTP, sop), a, q + 8, 256);
}

/* ---- R32 framing (ALRATRO's own HID): LE address [4..7] and count [8..11], error at [2] ---- */
static void r32(const uint8_t *q, uint8_t *r)
{
    uint32_t c = q[1], a = le32(q + 4), n = le32(q + 8), i;
    if (c == 0x11) rd(ALR, a, r + 12, clamp(n * 4));
    if (c == 0x12) wr(ALR, a, q + 12, clamp(n * 4));
    if (c == 0x13) rd(ALR, a, r + 12, clamp(n));
    if (c == 0x14) wr(ALR, a, q + 12, clamp(n));
    for (i = 0; c == 0x15 && i < a && i < MAXD / 4; i++) rd(ALR, le32(q + 8 + 4 * i), r + 8 + 4 * i, 4);
    for (i = 0; c == 0x16 && i < a && i < MAXD / 8; i++) wr(ALR, le32(q + 8 + 8 * i), q + 12 + 8 * i, 4);
    for (i = 0; c == 0x21 && i < clamp(n); i++) spi_tx(ALR | FL, q[12 + i]);
    if (c == 0x21) spi_end(ALR | FL);
}

/* ---- hid ---- */
static int hdev(void *h)
{
    uintptr_t v = (uintptr_t)h - H_FILE;
    return v < ND && plugged(v) ? (int)v : -1;
}

void HidD_GetHidGuid(uint8_t *g) { memcpy(g, hidguid, 16); }
int HidD_GetPreparsedData(void *h, void **p) { *p = (void *)0x7F000F00; return hdev(h) >= 0 || fail(6); }
int HidD_FreePreparsedData(void **p) { return 1; }
int HidP_GetCaps(void *p, void *caps) { return 0x00110000; }

int HidD_SetFeature(void *h, uint8_t *b, int n)
{
    int d;
    pthread_mutex_lock(&mx);
    if ((d = hdev(h)) < 0 || devs[d].cls != HID) return pthread_mutex_unlock(&mx), fail(1167);
    memset(req, 0, BUF), memcpy(req, b, n < BUF ? n : BUF);
    memset(rsp[d], 0, BUF), rsp[d][1] = req[1];
    if (devs[d].fr == R32) r32(req, rsp[d]);
    else kit(d, req, rsp[d]);
    save();
    pthread_mutex_unlock(&mx);
    return 1;
}

int HidD_GetFeature(void *h, uint8_t *b, int n)
{
    int d;
    pthread_mutex_lock(&mx);
    if ((d = hdev(h)) >= 0 && n > 1) memcpy(b + 1, rsp[d] + 1, (n < BUF ? n : BUF) - 1);
    pthread_mutex_unlock(&mx);
    return d >= 0 || fail(1167);
}

/* ---- setupapi / cfgmgr32: a set handle holds its class and the devices plugged in ---- */
void *SetupDiGetClassDevs(const uint8_t *guid, const char *enumr, void *hwnd, uint32_t flags)
{
    uintptr_t cls = guid ? (!memcmp(guid, hidguid, 16) ? HID : !memcmp(guid, usbguid, 16) ? WINUSB : 0) : enumr && !strcasecmp(enumr, "USB") ? PARENT : 0;
    int e;
    for (e = 0; e < ND; e++) cls |= (uintptr_t)plugged(e) << (e + 4);
    return (void *)(H_SET | cls);
}

static int nth(void *set, uint32_t i)
{
    uintptr_t v = (uintptr_t)set;
    int e, cls = v & 0xF;
    for (e = 0; (v & ~0xFFFu) == H_SET && e < ND; e++)
        if ((v >> (e + 4) & 1) && (cls == PARENT || devs[e].cls == cls) && i-- == 0) return e;
    return -1;
}

int SetupDiEnumDeviceInterfaces(void *set, uint32_t info, const uint8_t *guid, uint32_t i, IFDATA *d)
{
    int e = nth(set, i);
    if (e < 0) return fail(259);
    memcpy(d->guid, guid, 16), d->flags = 1, d->res = e + 1;
    return 1;
}

int SetupDiGetDeviceInterfaceDetail(void *set, IFDATA *d, uint8_t *detail, uint32_t size, uint32_t *req_, DEVINFO *info)
{
    int e = (int)d->res - 1;
    uint32_t need;
    if (e < 0 || e >= ND) return fail(87);
    need = 4 + strlen(dpath(e)) + 1;
    if (req_) *req_ = need;
    if (!detail || size < need) return fail(122);
    if (*(uint32_t *)detail != 8 && *(uint32_t *)detail != 5) return fail(1784);
    strcpy((char *)detail + 4, dpath(e));
    if (info) info->inst = 0x100 + e;
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *set) { return 1; }

int SetupDiEnumDeviceInfo(void *set, uint32_t i, DEVINFO *info)
{
    int e = nth(set, i);
    if (e < 0) return fail(259);
    info->inst = 0x200 + e;
    return 1;
}

int SetupDiGetDeviceRegistryProperty(void *set, DEVINFO *info, uint32_t prop, uint32_t *type, char *buf, uint32_t size, uint32_t *req_)
{
    static const char loc[] = "Port_#0003.Hub_#0001";
    if (prop != 13) return fail(13);
    if (type) *type = 1;
    if (req_) *req_ = sizeof loc;
    if (!buf || size < sizeof loc) return fail(122);
    memcpy(buf, loc, sizeof loc);
    return 1;
}

int CM_Get_Parent(uint32_t *parent, uint32_t inst, int flags)
{
    if (inst - 0x100 >= ND) return 0x0D;
    *parent = inst + 0x100;
    return 0;
}

int CM_Get_Device_ID(uint32_t inst, char *buf, int len, int flags)
{
    uint32_t e = inst - 0x200;
    if (e >= ND) return 0x0D;
    snprintf(buf, len, "USB\\VID_%04X&PID_%04X\\5&1A2B3C%02X&0&3", devs[e].vid, devs[e].vid == 0xE000 ? alrpid() : devs[e].pid, e);
    return 0;
}

/* ---- kernel32 / user32 ---- */
void *CreateFile(const char *name, uint32_t acc, uint32_t share, void *sec, uint32_t disp, uint32_t flags, void *tmpl)
{
    int e;
    for (e = 0; name && e < ND; e++)
        if (plugged(e) && !strcasecmp(name, dpath(e))) return (void *)(uintptr_t)(H_FILE + e);
    fail(2);
    return (void *)-1;
}

int CloseHandle(void *h) { return 1; }
int GetLastError(void) { return lasterr; }
void *RegisterDeviceNotification(void *hwnd, void *filter, int flags) { return (void *)0x7F000E00; }
int UnregisterDeviceNotification(void *h) { return 1; }

/* ---- winusb: one interface with bulk IN 0x81 and bulk OUT 0x02, 512-byte packets ---- */
int WinUsb_Initialize(void *file, void **h)
{
    int d = hdev(file);
    if (d < 0 || devs[d].cls != WINUSB) return fail(6);
    *h = (void *)(uintptr_t)(H_USB + d);
    return 1;
}

int WinUsb_Free(void *h) { return 1; }

int WinUsb_QueryInterfaceSettings(void *h, uint8_t alt, uint8_t *desc)
{
    static const uint8_t d[9] = {9, 4, 1, 0, 2, 0xFF, 0, 0, 0};
    memcpy(desc, d, 9);
    return 1;
}

int WinUsb_QueryPipe(void *h, uint8_t alt, uint8_t i, uint8_t *pi)
{
    if (i > 1) return fail(259);
    memset(pi, 0, 12), pi[0] = 2, pi[4] = i ? 0x02 : 0x81, pi[6] = 0x00, pi[7] = 0x02;
    return 1;
}

int WinUsb_SetPipePolicy(void *h, uint8_t pipe, uint32_t type, uint32_t len, void *val) { return 1; }

int WinUsb_WritePipe(void *h, uint8_t pipe, const uint8_t *buf, uint32_t n, uint32_t *done, void *ovl)
{
    pthread_mutex_lock(&mx);
    if (hdev((void *)((uintptr_t)h - H_USB + H_FILE)) < 0) return pthread_mutex_unlock(&mx), fail(1167);
    wr(ALR, rdn(ALR, 0x40020700, 4), buf, n), *done = n;
    save();
    pthread_mutex_unlock(&mx);
    return 1;
}

int WinUsb_ReadPipe(void *h, uint8_t pipe, uint8_t *buf, uint32_t n, uint32_t *done, void *ovl) { *done = 0; return fail(121); }

/* ---- JLink_x64: a probe connected to the ALRATRO memory ---- */
void JLINKARM_Open(void) {}
void JLINKARM_Close(void) {}
uint32_t JLINKARM_GetDLLVersion(void) { return 69000; }
uint32_t JLINKARM_GetSN(void) { return 123456; }
uint32_t JLINKARM_TIF_Select(int sel) { return 0; }
void JLINKARM_SetSpeed(int speed) {}
void JLINKARM_ExecCommand(const char *cmd, char *buf, uint32_t n) { if (buf && n) buf[0] = 0; }
int JLINKARM_Connect(void) { return 1; }
int JLINKARM_IsConnected(void) { return plugged(3); }
uint32_t JLINKARM_GetId(void) { return 0x4BA00477; }
void JLINKARM_ReadMem(uint32_t a, uint32_t n, uint8_t *buf) { pthread_mutex_lock(&mx), rd(ALR, a, buf, n), pthread_mutex_unlock(&mx); }
void JLINKARM_WriteMem(uint32_t a, uint32_t n, const uint8_t *buf) { pthread_mutex_lock(&mx), wr(ALR, a, buf, n), save(), pthread_mutex_unlock(&mx); }

/* ---- inpoutx64: a 64 K port space. Two PMIO index/data pairs (020C/020D, 020E/020F) and two ECs
 * (data/command ports 62/66 and 68/6C: command 80h reads, 81h writes a byte of the EC's RAM; the
 * command port reads OBF in bit 0, IBF in bit 1 is never set) each hold 256 bytes of registers.
 * An I2C master block in them (at 80h, at D0h for 020E: +0 CTRL, +1 STS, +2 slave, +3 write
 * length, +4 read length, +5 buffer) runs its transfer on the kit's I2C slaves when CTRL is
 * written 01h; CTRL and STS then read 0. Other ports are plain bytes. ---- */
static const uint16_t iop[4] = {0x20C, 0x20E, 0x62, 0x68};
static uint8_t io[4][512], ioi[4], ioq[4], ioo[4], iof[4];     /* registers, index, EC command, output, OBF */

static int iosp(uint16_t port, int *dat)
{
    int s;
    for (s = 0; s < 4; s++)
        if (port == iop[s] || port == iop[s] + (s < 2 ? 1 : 4)) return *dat = (port == iop[s]) == (s >= 2), s;
    return -1;
}

static void ioset(int s, uint8_t r, uint8_t v)
{
    uint8_t *b = io[s] + (s == 1 ? 0xD0 : 0x80);
    io[s][r] = v;
    if (b != io[s] + r || v != 1) return;
    i2c(0, b[2], b + 5, b[3], tmp, b[4]);
    memcpy(b + 5, tmp, b[4]), b[0] = b[1] = 0;
}

int IsInpOutDriverOpen(void) { return 1; }

uint8_t DlPortReadPortUchar(uint16_t port)
{
    int dat, s = iosp(port, &dat);
    uint8_t v = ports[port];
    pthread_mutex_lock(&mx);
    if (s >= 0 && s < 2) v = dat ? io[s][ioi[s]] : ioi[s];
    if (s >= 2) v = dat ? (iof[s] = 0, ioo[s]) : iof[s];
    pthread_mutex_unlock(&mx);
    return v;
}

void DlPortWritePortUchar(uint16_t port, uint8_t v)
{
    int dat, s = iosp(port, &dat);
    pthread_mutex_lock(&mx);
    if (s < 0) ports[port] = v;
    else if (s < 2 && dat) ioset(s, ioi[s], v);
    else if (s < 2 || (dat && ioq[s] == 0x81)) ioi[s] = v, ioq[s] = s < 2 ? 0 : 1;
    else if (!dat) ioq[s] = v;
    else if (ioq[s] == 0x80) ioo[s] = io[s][v], iof[s] = 1, ioq[s] = 0;
    else if (ioq[s] == 1) ioset(s, ioi[s], v), ioq[s] = 0;
    save();
    pthread_mutex_unlock(&mx);
}
