/*
 * Runs a turn-based word game in one window. A new game creates one Player per typed name. Each
 * turn re-rolls the shared Board and shows it to the current player. Each word entered is checked
 * against the dictionary, the board and the player's found words. Moving past the last player
 * sorts the players and shows the ranking. The word and next-player buttons are enabled only once
 * a game has started, because both handlers index joueurs, which is null before then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Boogle.Scripts
{
    /// <summary>
    /// La fenêtre de jeu : les joueurs jouent chacun leur tour sur un nouveau plateau, puis le
    /// classement est affiché.
    /// </summary>
    public class GameForm : Form
    {
        private Board plateau;
        private Dictionnaire dictionnaire;
        private List<Player> joueurs;
        /// <summary>
        /// Index into joueurs of the player whose turn it is; it reaches joueurs.Count after the
        /// last turn, when both game buttons are disabled.
        /// </summary>
        private int joueurCourant;

        internal TextBox nomsJoueurs = new TextBox { Location = new Point(12, 32), Width = 300 };
        internal Button nouvellePartie = new Button { Text = "Nouvelle partie", Location = new Point(320, 30), AutoSize = true };
        internal Label infoDico = new Label { Location = new Point(480, 70), AutoSize = true };
        internal Label affichage = new Label { Location = new Point(12, 70), AutoSize = true, Font = new Font(FontFamily.GenericMonospace, 9) };
        internal TextBox mot = new TextBox { Location = new Point(60, 462), Width = 200 };
        internal Button valider = new Button { Text = "Valider", Location = new Point(270, 460), AutoSize = true, Enabled = false };
        internal Button joueurSuivant = new Button { Text = "Joueur suivant", Location = new Point(370, 460), AutoSize = true, Enabled = false };
        internal Label message = new Label { Location = new Point(12, 500), AutoSize = true };

        /// <summary>
        /// Construit la fenêtre, charge les dés et le dictionnaire.
        /// </summary>
        public GameForm()
        {
            Text = "Boogle";
            ClientSize = new Size(820, 530);
            Controls.Add(new Label { Text = "Joueurs (séparés par des espaces) :", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(new Label { Text = "Mot :", Location = new Point(12, 465), AutoSize = true });
            Controls.AddRange(new Control[] { nomsJoueurs, nouvellePartie, infoDico, affichage, mot, valider, joueurSuivant, message });
            // Pressing Enter in the word box triggers validation without clicking.
            AcceptButton = valider;

            nouvellePartie.Click += NouvellePartie_Click;
            valider.Click += Valider_Click;
            joueurSuivant.Click += JoueurSuivant_Click;

            plateau = new Board();
            // The relative file name is resolved against the process's current working directory.
            plateau.CreateDices("Des.txt");
            // Sans ses 16 dés, le plateau ne peut pas être lancé.
            nouvellePartie.Enabled = !plateau.Dices.Contains(null);

            dictionnaire = new Dictionnaire();
            dictionnaire.CreateDictionary("MotsPossibles.txt");
            infoDico.Text = dictionnaire.ToString();
        }

        /// <summary>
        /// Crée un joueur par nom saisi et donne la main au premier.
        /// </summary>
        private void NouvellePartie_Click(object sender, EventArgs e)
        {
            // Runs of spaces are dropped, so "  Ana   Bob " yields two players; a name typed twice
            // yields two separate players.
            string[] noms = nomsJoueurs.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (noms.Length == 0)
            {
                message.Text = "Saisissez le nom d'au moins un joueur.";
                return;
            }

            joueurs = noms.Select(nom => new Player(nom)).ToList();
            joueurCourant = 0;
            // Enabling these only now keeps Valider_Click and JoueurSuivant_Click from running
            // while joueurs is still null.
            valider.Enabled = joueurSuivant.Enabled = true;
            NouveauTour();
        }

        /// <summary>
        /// Lance les dés et affiche le plateau du joueur courant.
        /// </summary>
        private void NouveauTour()
        {
            // Every player gets a freshly rolled board rather than sharing the previous player's
            // grid.
            plateau.SetNewBoard();
            affichage.Text = "Au tour de " + joueurs[joueurCourant].Name + " :\n\n" + plateau.ToString();
            message.Text = "";
            mot.Clear();
            mot.Focus();
        }

        /// <summary>
        /// Vérifie le mot saisi (dictionnaire, plateau, déjà trouvé) puis l'ajoute au joueur.
        /// </summary>
        private void Valider_Click(object sender, EventArgs e)
        {
            // Input is normalised before every check, so " chat" is looked up as "CHAT"; ToUpper
            // follows the current culture.
            string word = mot.Text.Trim().ToUpper();
            Player joueur = joueurs[joueurCourant];

            if (!dictionnaire.RechDico(word))
                message.Text = "Le mot " + word + " n'est pas dans le dictionnaire.";
            else if (!plateau.IsWordOnBoard(word))
                message.Text = "Le mot " + word + " n'est pas sur le plateau.";
            else if (joueur.Contains(word))
                message.Text = "Le mot " + word + " a déjà été trouvé.";
            else
            {
                // The points for this word are the score difference, e.g. 12 before and 15 after
                // reports 3 points.
                int scoreAvant = joueur.Score;
                joueur.AddWord(word);
                message.Text = "Le mot " + word + " rapporte " + (joueur.Score - scoreAvant) + " point(s). Score de " + joueur.Name + " : " + joueur.Score + ".";
            }

            // The box is cleared after each outcome, accepted or rejected.
            mot.Clear();
            mot.Focus();
        }

        /// <summary>
        /// Passe au joueur suivant ; après le dernier, affiche le classement.
        /// </summary>
        private void JoueurSuivant_Click(object sender, EventArgs e)
        {
            // With two players the index goes 0 to 1, which starts a new turn, then to 2, which
            // equals Count and shows the ranking.
            joueurCourant++;
            if (joueurCourant < joueurs.Count)
            {
                NouveauTour();
                return;
            }

            // The order comes from Player's own comparison, and joueurCourant stays at Count until
            // a new game resets it.
            joueurs.Sort();
            affichage.Text = "Classement :\n\n" + string.Join("\n\n", joueurs.Select(joueur => joueur.ToString()));
            message.Text = "";
            // Disabling both buttons stops Valider_Click from reading joueurs[Count], which is out
            // of range.
            valider.Enabled = joueurSuivant.Enabled = false;
        }
    }
}
