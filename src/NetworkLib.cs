/*
 * Reads network adapter statistics and returns them as strings. GetIndex maps an adapter Id to its
 * position in an array captured once at construction. Upload and Download return the kilobytes
 * moved since their previous call, and each keeps one stored counter for all indices.
 */
using System.Net.NetworkInformation;

namespace SysInfo
{
    public class NetworkLib
    {
        /// <summary>
        /// Last byte counts seen. Zero means no reading yet, so the first call of each method
        /// reports 0.
        /// </summary>
        long oldul, olddl;
        private NetworkInterface[] NIC;

        public NetworkLib()
        {
            oldul = 0;
            olddl = 0;
            NIC = NetworkInterface.GetAllNetworkInterfaces();
        }

        public string GetIndex(string ID)
        {
            int index = -1;
            for (int i = 0; i < NIC.Length; i++)
            {
                if (NIC[i].Id == ID)
                {
                    index = i;
                    break;
                }
            }
            // Returns "-1" when no adapter matches.
            return index.ToString();
        }

        public string Upload(int index)
        {
            long ul=-1;
            long tmpul = NIC[index].GetIPv4Statistics().BytesSent;
            if (oldul == 0) oldul = tmpul;
            ul = (tmpul - oldul) / 1024;
            oldul = tmpul;
            return ul.ToString() ;
        }

        public string Download(int index)
        {
            long dl = -1;
            long tmpdl = NIC[index].GetIPv4Statistics().BytesReceived;
            if (olddl == 0) olddl = tmpdl;
            dl = (tmpdl - olddl) / 1024;
            olddl = tmpdl;
            return dl.ToString() ;
        }

        public string GetSpeed(int index)
        {
            long speed = NIC[index].Speed;
            // Speed is in bits per second, so 100000000 / 1024 / 8 gives 12207.
            return (speed / 1024 / 8).ToString() ;
        }
    }
}
