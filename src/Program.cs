/*
 * Entry point. Runs the WinForms loop on Principal_Form and keeps two statics that screens share:
 * the default MemoryCache and one SIFCAContext built from the "SIFCA" connection string.
 */
using System;
using System.Runtime.Caching;
using System.Windows.Forms;
using SIFCA_DAL;

namespace SIFCA
{
    static class Program
    {
        /// <summary>Holds the open project under "project", which every screen reads.</summary>
        public static ObjectCache Cache = MemoryCache.Default;

        public static SIFCAContext ContextData = new SIFCAContext();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal_Form());
        }
    }
}
