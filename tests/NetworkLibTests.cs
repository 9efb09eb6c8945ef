/*
 * Checks NetworkLib against GetAllNetworkInterfaces: indexes must follow that list's order, Upload
 * and Download must give KB since the previous call, and speeds must be the reported bit rate in
 * KB per second.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Xunit;

namespace SysInfo
{
    public class NetworkLibTests
    {
        NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
        NetworkLib lib = new NetworkLib();

        [Fact]
        public void GetIndexFindsEachAdapterOrMinusOne()
        {
            for (int i = 0; i < nics.Length; i++)
            {
                Assert.Equal(i.ToString(), lib.GetIndex(nics[i].Id));
            }
            Assert.Equal("-1", lib.GetIndex("no-such-adapter"));
        }

        [Fact]
        public void UploadAndDownloadGiveKBSinceLastReading()
        {
            int lo = int.Parse(lib.GetIndex("lo"));
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            IPEndPoint self = (IPEndPoint)udp.Client.LocalEndPoint;
            // Traffic first, so that the first reading's baseline is not zero.
            udp.Send(new byte[1], 1, self);
            // The first reading of each counter gives zero and becomes the baseline for the next
            // reading.
            Assert.Equal("0", lib.Upload(lo));
            Assert.Equal("0", lib.Download(lo));
            udp.Send(new byte[60 * 1024], 60 * 1024, self);
            // One 60 KB datagram sent to itself counts both ways on loopback; the upper bound
            // leaves room for other traffic.
            Assert.InRange(long.Parse(lib.Upload(lo)), 60, 1000);
            Assert.InRange(long.Parse(lib.Download(lo)), 60, 1000);
        }

        [Fact]
        public void GetSpeedGivesEachAdapterSpeedInKBPerSecond()
        {
            for (int i = 0; i < nics.Length; i++)
            {
                // Integer division of the bit rate: 1,000,000,000 / 1024 = 976,562, then / 8 =
                // 122,070 KB/s.
                Assert.Equal((nics[i].Speed / 1024 / 8).ToString(), lib.GetSpeed(i));
            }
        }
    }
}
