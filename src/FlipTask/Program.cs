/*
 * Entry point: runs the FlipTask form's message loop on a multithreaded-apartment thread.
 */
using System;
using System.Windows.Forms;

namespace FlipTask {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [MTAThread]
        static void Main() {
            Application.Run(new FlipTask());
        }
    }
}
