/*
 * Keeps a player's name, the words they found and a score that grows with each added word;
 * CompareTo ranks players by descending score.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Boogle.Scripts
{
    public class Player : IComparable
    {
        public string Name { get; private set; }
        public int Score { get; private set; }

        public List<string> WordsFound { get; private set; }

        public Player(string name)
        {
            Name = name;
            Score = 0;
            WordsFound = new List<string>();
        }

        public bool Contains(string word) => WordsFound.Contains(word);


        /// <summary>
        /// Ajoute un mot et calcule le score.
        /// </summary>
        /// <param name="word">le mot à ajouter.</param>
        public void AddWord(string word)
        {
            WordsFound.Add(word);
            // The power is truncated to int before the integer division by 2: 4 letters gives 8
            // then 4 points, 3 letters gives 5 then 2.
            Score += (int)Math.Pow(word.Length, 1.5) / 2;
        }

        public override string ToString()
        {
            string res = "Le joueur " + Name + " a un score de " + Score + " et a trouvé les mots :\n";

            foreach (string word in WordsFound) res += word + " / ";

            return res;
        }

        public int CompareTo(object obj)
        {
            // Negated so that sorting places the highest score first.
            return -Score.CompareTo((obj as Player).Score);
        }
    }
}
