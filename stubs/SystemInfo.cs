// Stand-in for Fenratra.Core.Win.SystemInfo, which reads the CPU and BIOS serial numbers that Windows
// reports. Here both are derived from this machine's own identity (/etc/machine-id, else the host
// name), so they stay the same on one machine and differ between machines.
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.Core.Win
{
    public static class SystemInfo
    {
        public static string GetCPUSerialNumber() => MachineHash("CPU").Substring(0, 16);

        public static string GetBIOSSerialNumber() => MachineHash("BIOS").Substring(0, 8);

        private static string MachineHash(string part)
        {
            var id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            using var sha = SHA256.Create();
            return Convert.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(part + ":" + id)));
        }
    }
}
