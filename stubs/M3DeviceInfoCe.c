/* Stand-in for the handheld device's native M3DeviceInfoCe.dll: reports this machine. */
#include <stdio.h>
#include <stdlib.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <sys/utsname.h>

static void put(unsigned short *d, const char *s)
{
    while ((*d++ = (unsigned char)*s++));
}

int GetM3CeOsVersion(unsigned short *os)
{
    struct utsname u;
    uname(&u);
    put(os, u.release);
    return 1;
}

int GetM3CeCpuType(unsigned short *cpu)
{
    struct utsname u;
    uname(&u);
    put(cpu, u.machine);
    return 1;
}

int GetM3CeMemorySize(double *ram, double *rom)
{
    struct sysinfo i;
    struct statvfs v;
    sysinfo(&i);
    statvfs("/", &v);
    *ram = (double)i.totalram * i.mem_unit / 1048576;
    *rom = (double)v.f_blocks * v.f_frsize / 1048576;
    return 1;
}

int GetM3CeDisplayInfo(unsigned short *size, int *colors)
{
    char s[32];
    int w, h;
    const char *e = getenv("M3_DISPLAY");
    if (!e || sscanf(e, "%dx%d %d", &w, &h, colors) != 3)
        return 0;
    snprintf(s, sizeof s, "%dx%d", w, h);
    put(size, s);
    return 1;
}

int GetM3CeGuid(unsigned char *guid)
{
    int n = 0;
    FILE *f = fopen("/etc/machine-id", "r");
    if (!f)
        return 0;
    while (n < 16 && fscanf(f, "%2hhx", &guid[n]) == 1)
        n++;
    fclose(f);
    return n == 16;
}
