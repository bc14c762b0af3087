using System;
using System.Windows.Forms;

namespace Boogle.Scripts
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée de l'application : ouvre la fenêtre de jeu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new GameForm());
        }
    }
}
