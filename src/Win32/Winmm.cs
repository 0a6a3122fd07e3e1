/*
 * Plays WAV sounds stored as byte arrays in the assembly's embedded "Sounds" resources, using the
 * Win32 PlaySound call. The constructor derives the resource base name from the assembly name.
 * Each play pins the new buffer, starts asynchronous playback from memory, and then releases the
 * pin on the previous buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;


namespace Win32 {
    public class Winmm {
        public const uint SND_ASYNC = 0x1;
        public const uint SND_MEMORY = 0x4;
        private System.Resources.ResourceManager rm;
        // SND_ASYNC plays on after PlaySound returns from the byte[] it was handed (passed by address,
        // not copied), so that buffer stays pinned until the next sound replaces it.
        private GCHandle playing;


        [DllImport("Winmm.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(byte[] data, IntPtr hMod, uint dwFlags);

        public Winmm() {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string ns = executingAssembly.GetName().Name;
            Console.WriteLine("namespace:  {0}", ns);
            // Hyphens in the assembly name become underscores, so an assembly named "my-app" reads
            // resources from "my_app.Sounds".
            string snd = ns.Replace("-", "_") + ".Sounds";
            this.rm = new System.Resources.ResourceManager(snd, executingAssembly);
        }


        public void PlayWavResource(string WavFileName, int DelayInMilliseconds) {
            PlayWavResource(WavFileName);
            System.Threading.Thread.Sleep(DelayInMilliseconds);
        }

        public void PlayWavResource(string WavFileName) {
            byte[] audio_buffer_bytes = (byte[])rm.GetObject(WavFileName);
            GCHandle previous = playing;
            playing = GCHandle.Alloc(audio_buffer_bytes, GCHandleType.Pinned);
            PlaySound(audio_buffer_bytes,
                      IntPtr.Zero,
                      Winmm.SND_ASYNC | Winmm.SND_MEMORY);
            // The old pin is freed only after PlaySound has started the new sound, which replaces
            // the one that was using that buffer.
            if (previous.IsAllocated)
                previous.Free();
        }
    }
}
