using System.IO;
using System.Linq;

namespace Boogle.Tests
{
    /// <summary>
    /// Écrit les fichiers de données des tests dans un dossier temporaire.
    /// </summary>
    static class Fichiers
    {
        /// <summary>
        /// Plateau connu, ligne par ligne : XXXA / XXCD / ECBX / XXXX.
        /// </summary>
        public const string Plateau = "XXXAXXCDECBXXXXX";

        /// <summary>
        /// Écrit Des.txt (chaque dé porte six fois sa lettre du plateau) et MotsPossibles.txt dans
        /// un nouveau dossier et renvoie ce dossier.
        /// </summary>
        public static string Ecrire(string mots)
        {
            string dossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dossier);
            File.WriteAllLines(Path.Combine(dossier, "Des.txt"), Plateau.Select(c => string.Join(";", Enumerable.Repeat(c, 6))));
            File.WriteAllText(Path.Combine(dossier, "MotsPossibles.txt"), mots);
            return dossier;
        }
    }
}
