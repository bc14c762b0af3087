using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Boogle.Scripts
{
    /// <summary>
    /// The board is a 4x4 grid stored row by row: cell index = row * 4 + column, so index 6 is row
    /// 1, column 2.
    /// </summary>
    public class Board
    {
        public Dice[] Dices { get; private set; }

        /// <summary>
        /// Construit un plateau de jeu
        /// </summary>
        public Board()
        {
            // The array starts with sixteen null slots; SetNewBoard and IsWordOnBoard need every
            // slot filled by CreateDices first.
            Dices = new Dice[16];
        }

        /// <summary>
        /// Lit le fichier texte passé en paramètre et remplit la liste des dés
        /// </summary>
        /// <param name="filename">
        /// le nom du fichier contenant les 16 dés.
        /// </param>
        public void CreateDices(string filename)
        {
            StreamReader monFlux = null;
            try
            {
                monFlux = new StreamReader(filename);

                string ligne = "";
                int compteur = 0;
                
                // Each line becomes one die in file order; a file with more than sixteen lines
                // overflows the array and the exception is reported below.
                while((ligne = monFlux.ReadLine()) != null)
                {
                    // Semicolons are separators only, so a line like "A;B;C;D;E;F" gives six
                    // faces.
                    Dices[compteur] = new Dice(ligne.Replace(";", "").ToCharArray());
                    compteur++;
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                monFlux?.Close();
            }
        }

        /// <summary>
        /// Réalise un nouveau plateau avec les 16 dés.
        /// </summary>
        public void SetNewBoard()
        {
            // One generator is shared by all dice so successive throws draw from a single
            // sequence.
            Random randomizer = new Random();

            foreach (Dice de in Dices)
            {
                de.Throw(randomizer);
            }
        }

        /// <summary>
        /// Teste si le mot mystere est présent dans le plateau courant
        /// </summary>
        /// <param name="word">
        /// Un mot de A-Z.
        /// </param>
        /// <returns>
        /// true si le mot se trouve dans le plateau et false dans le cas contraire.
        /// </returns>
        public bool IsWordOnBoard(string word)
        {
            List<int> usedIndexes = new List<int>();
            // Faces are compared after upper-casing, so the dice file is expected to hold
            // upper-case letters.
            char[] letters = word.ToUpper().ToCharArray();

            // Avant d'aller plus loin, on vérifie que toutes les lettres du mot
            // se trouvent sur le plateau.
            foreach(char c in letters)
            {
                // This pre-check rejects words that use a letter absent from the board before any
                // path search starts.
                bool contains = false;
                foreach(Dice de in this.Dices)
                {
                    if(de.SelectedFace == c)
                    {
                        contains = true;
                        break;
                    }
                }
                if (!contains) return false;
            }
            
            // On recherche toutes les positions de la première lettre sur le plateau.
            for(int i = 0; i < Dices.Length; i++)
            {
                // Every cell holding the first letter is tried as a starting point; an empty word
                // would fail here on letters[0].
                if(Dices[i].SelectedFace == letters[0])
                {
                    // The used list is reset per start cell so cells from a failed path do not
                    // block the next attempt.
                    usedIndexes.Clear();
                    usedIndexes.Add(i);
                    if (SearchLetter(letters, 1, i, usedIndexes)) return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Depth-first search: actualLetter is the next letter to match and index is the cell of
        /// the previous one; reaching the word's length means the whole word was traced.
        /// </summary>
        private bool SearchLetter(char[] letters, int actualLetter, int index, List<int> usedIndexes)
        {
            if (actualLetter == letters.Length) return true;

            // La lettre est explorée en haut à gauche.
            if (index % 4 != 0 && index - 5 >= 0) if (SearchLetterExtension(letters, actualLetter, index - 5, usedIndexes)) return true;
            // La lettre est explorée en haut.
            if (index - 4 >= 0) if (SearchLetterExtension(letters, actualLetter, index - 4, usedIndexes)) return true;

            // La lettre n'est pas dans la colonne de droite.
            if (index % 4 != 3)
            {
                // La lettre est explorée en haut à droite.
                if (index - 3 >= 0) if (SearchLetterExtension(letters, actualLetter, index - 3, usedIndexes)) return true;
                // La lettre est explorée à droite.
                if (SearchLetterExtension(letters, actualLetter, index + 1, usedIndexes)) return true;
                // La lettre est explorée en bas à droite.
                if (index + 5 < 16) if (SearchLetterExtension(letters, actualLetter, index + 5, usedIndexes)) return true;
            }

            // La lettre n'est pas dans la colonne de gauche.
            if (index % 4 != 0)
            {
                // La lettre est explorée à gauche.
                if (SearchLetterExtension(letters, actualLetter, index - 1, usedIndexes)) return true;
                // La lettre est explorée en bas à gauche.
                if (index + 3 < 16) if (SearchLetterExtension(letters, actualLetter, index + 3, usedIndexes)) return true;
            }

            // La lettre est explorée en bas.
            if (index + 4 < 16) if (SearchLetterExtension(letters, actualLetter, index + 4, usedIndexes)) return true;

            // Lorsque les autres procédures se sont soldées par un echec.
            return false;
        }

        /// <summary>
        /// Adds the neighbour to the path only if it is unused and holds the wanted letter, so no
        /// cell is used twice in one word.
        /// </summary>
        private bool SearchLetterExtension(char[] letters, int actualLetter, int index, List<int> usedIndexes)
        {
            if(!usedIndexes.Contains(index))
            {
                if(letters[actualLetter] == Dices[index].SelectedFace)
                {
                    // The cell is freed again when its branch fails, so sibling branches from the
                    // same start cell can still pass through it.
                    usedIndexes.Add(index);
                    if (SearchLetter(letters, actualLetter+1, index, usedIndexes)) return true;
                    usedIndexes.Remove(index);
                }
            }

            return false;
        }

        public override string ToString()
        {
            string res = "Le plateau contient les 16 dés suivants :\n";

            foreach (Dice de in Dices) res += de.ToString() + "\n";

            res += "\nLe plateau actuel est :\n";
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Prints the grid row by row using the row * 4 + column layout.
                    res += Dices[i * 4 + j].SelectedFace + " ";
                }

                res += "\n";
            }

            return res;
        }
    }
}
