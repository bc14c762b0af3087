using System;

namespace Boogle.Scripts
{
    public class Dice
    {
        /// <summary>
        /// Les characteres du dé.
        /// </summary>
        public char[] Faces { get; private set; }

        /// <summary>
        /// La lettre sélectionnée parmi les faces du dé.
        /// </summary>
        public char SelectedFace { get; private set; }

        public Dice(char[] faces)
        {
            Faces = faces;
        }

        /// <summary>
        /// Simule le lancer de dé.
        /// </summary>
        /// <param name="r">
        /// Un générateur aléatoire pour faciliter la diffusion aléatoire des lettres.
        /// </param>
        public void Throw(Random r) => SelectedFace = Faces[r.Next(6)];

        public override string ToString()
        {
            string res = "Ce dé possède les faces suivantes (" + Faces.Length + ") : ";

            foreach (char c in Faces) res += c + "  ";

            return res;
        }
    }
}
