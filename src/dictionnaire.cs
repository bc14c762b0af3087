using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Boogle.Scripts
{
    public class Dictionnaire
    {
        /// <summary>
        /// Words grouped by length: the key is the length and the set holds every word of that
        /// length.
        /// </summary>
        private Dictionary<int, HashSet<string>> dico;

        private string language = "Français";

        public Dictionnaire()
        {
            dico = new Dictionary<int, HashSet<string>>();
        }

        public void CreateDictionary(string filename)
        {
            StreamReader monFlux = null;
            try
            {
                monFlux = new StreamReader(filename);

                int length = 0;
                HashSet<string> words = new HashSet<string>();

                string ligne = monFlux.ReadLine();
                while(ligne != null)
                {
                    // A line that parses as an integer starts a new length group; the lines after
                    // it are space-separated words of that length.
                    if(int.TryParse(ligne, out int val)){
                        // The finished group is stored under its length; Add throws if the same
                        // length appears twice in the file.
                        if (words != null && words.Count > 0)
                            dico.Add(length, words);

                        length = val;
                        words = new HashSet<string>() { };
                    }
                    else
                    {
                        words.UnionWith(ligne.Split(' '));
                    }

                    // At end of file the last group is flushed, since no further number line will
                    // trigger its storage.
                    if((ligne = monFlux.ReadLine()) == null)
                    {
                        if (words != null && words.Count > 0)
                            dico.Add(length, words);
                    }
                }
            }
            catch(Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                monFlux?.Close();
            }
        }

        /// <summary>
        /// Recherche le mot parmi les mots de longueur word.Length
        /// </summary>
        /// <param name="word"> un mot.</param>
        /// <returns> true si le mot est trouvé parmi les mots de longueur word.Length</returns>
        public bool RechDico(string word)
        {
            int length = word.Length;

            // Lookup is exact and case-sensitive against the stored words.
            if (dico.ContainsKey(length))
                return dico[length].Contains(word);
                        
            else 
                return false;
        }


        /// <summary>
        /// Recherche dichotomique récursive du mot parmi les mots de longueur word.Length, rangés
        /// dans l'ordre ordinal, entre les positions start et end (incluses).
        /// </summary>
        /// <returns> true si le mot est trouvé entre start et end.</returns>
        public bool RechDicoRecursif(int start, int end, string word)
        {
            if (!dico.ContainsKey(word.Length))
                return false;

            // Les mots d'une longueur sont dans un HashSet : on les trie une fois pour que les
            // moitiés aient un sens.
            List<string> mots = dico[word.Length].OrderBy(mot => mot, StringComparer.Ordinal).ToList();

            bool Rechercher(int debut, int fin)
            {
                if (debut > fin)
                    return false;

                int milieu = (debut + fin) / 2;
                int comparaison = string.CompareOrdinal(word, mots[milieu]);

                if (comparaison == 0)
                    return true;
                if (comparaison < 0)
                    return Rechercher(debut, milieu - 1);
                return Rechercher(milieu + 1, fin);
            }

            return Rechercher(start, end);
        }


        public override string ToString()
        {
            string res = "La langue du dictionnaire est : " + language + ".\n";

            // Only lengths 0 to 15 are reported; longer groups are left out.
            for (int i = 0; i <= 15; i++)
            {
                if (dico.ContainsKey(i))
                    res += "Nombre de mots de longueur " + i + " : " + dico[i].Count + "\n";
            }

            return res;
        }
    }
}
