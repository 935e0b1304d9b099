/*
 * Runs each device query of M3DeviceInfoCeNet and compares its output with values from the Linux
 * host: files under /proc, /etc/machine-id, the root drive and the M3_DISPLAY variable. The
 * failure count is the exit code, so zero means every check passed.
 */
#:project ../src/M3DeviceInfoCeNet.csproj
#:property PublishAot=false

var device = new M3DeviceInfoCeNet.M3DeviceInfoCeNet();
int passed = 0, failed = 0;
void Check(string job, bool ok)
{
    if (ok) passed++; else failed++;
    Console.WriteLine((ok ? "ok   " : "FAIL ") + job);
}
// Unfilled buffer slots stay zero, so trailing NULs are cut before comparing.
string Text(char[] text) => new string(text).TrimEnd('\0');
string Read(string path) => File.ReadAllText(path).Trim();

var os = new char[64];
Check("OS version", device.GetOsVersionCe(os) && Text(os) == Read("/proc/sys/kernel/osrelease"));

var cpu = new char[64];
Check("CPU type", device.GetCpuTypeCe(cpu) && Text(cpu) == Read("/proc/sys/kernel/arch"));

double ram = 0, rom = 0;
// Takes the second field of the first meminfo line in kB; for example, 8192000 kB / 1024 gives
// 8000 MB.
var memTotalKb = double.Parse(File.ReadLines("/proc/meminfo").First().Split(' ', StringSplitOptions.RemoveEmptyEntries)[1]);
Check("RAM and ROM", device.GetMemorySizeCe(ref ram, ref rom)
    && Math.Abs(ram - memTotalKb / 1024) < 1
    && Math.Abs(rom - new DriveInfo("/").TotalSize / 1048576.0) < 1);

var size = new char[64];
int colors = 0;
// An unset M3_DISPLAY throws here; it holds the size, a space, then the color count.
var display = Environment.GetEnvironmentVariable("M3_DISPLAY")!.Split(' ');
Check("display", device.GetDisplayInfoCe(size, ref colors) && Text(size) == display[0] && colors == int.Parse(display[1]));

var guid = Guid.Empty;
// The hex machine-id bytes form the expected Guid.
Check("GUID", device.GetGuidCe(ref guid) && guid == new Guid(Convert.FromHexString(Read("/etc/machine-id"))));

Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
