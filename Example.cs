/*
 * Resolves the adapter Id in the first argument to an index, prints that adapter's speed, then
 * samples upload and download four times, one second apart.
 */
#:project src

namespace SysInfo
{
    class Example
    {
        static void Main(string[] args)
        {
            NetworkLib lib = new NetworkLib();
            // GetIndex answers with text, so "-1" parses to the not-found case.
            int index = int.Parse(lib.GetIndex(args[0]));
            if (index == -1)
            {
                Console.WriteLine("No adapter has the Id " + args[0]);
                return;
            }
            Console.WriteLine("Speed: " + lib.GetSpeed(index) + " KB/s");
            for (int i = 0; i < 4; i++)
            {
                Console.WriteLine("Up: " + lib.Upload(index) + " KB, down: " + lib.Download(index) + " KB");
                Thread.Sleep(1000);
            }
        }
    }
}
