/*
 * Drives a whole two-player game through the form's controls, clicking buttons and reading the
 * message and display labels after each step. Each check depends on the files written by Fichiers:
 * the word list holds only BEC and CAD, and of these only CAD can be traced on the board.
 */
using System;
using Boogle.Scripts;
using Xunit;

namespace Boogle.Tests
{
    public class GameFormTests
    {
        [Fact]
        public void UnePartieADeuxJoueursSeTermineParLeClassement()
        {
            // Changes the working directory before the form is built, so the form loads the
            // freshly written Des.txt and MotsPossibles.txt.
            Environment.CurrentDirectory = Fichiers.Ecrire("3\nBEC CAD\n");
            using (GameForm form = new GameForm())
            {
                form.Show();
                Assert.Contains("Nombre de mots de longueur 3 : 2", form.infoDico.Text);

                // With the names box still empty, starting a game is refused and validation stays
                // disabled.
                form.nouvellePartie.PerformClick();
                Assert.Equal("Saisissez le nom d'au moins un joueur.", form.message.Text);
                Assert.False(form.valider.Enabled);

                form.nomsJoueurs.Text = "Alice Bob";
                form.nouvellePartie.PerformClick();
                Assert.Contains("Au tour de Alice", form.affichage.Text);
                Assert.Contains("X X X A", form.affichage.Text);
                // Input is upper-cased before checking; B sits at row 2, column 2 and E at row 2,
                // column 0, so they are not neighbours.
                Assert.Equal("Le mot BEC n'est pas sur le plateau.", Valider(form, "bec"));
                Assert.Equal("Le mot CAB n'est pas dans le dictionnaire.", Valider(form, "CAB"));

                form.joueurSuivant.PerformClick();
                Assert.Contains("Au tour de Bob", form.affichage.Text);
                // Surrounding spaces are trimmed, and a three-letter word scores 2.
                Assert.Equal("Le mot CAD rapporte 2 point(s). Score de Bob : 2.", Valider(form, " cad "));
                Assert.Equal("Le mot CAD a déjà été trouvé.", Valider(form, "CAD"));

                // After the last player's turn the display switches to the ranking, highest score
                // first, followed by the words found.
                form.joueurSuivant.PerformClick();
                string classement = form.affichage.Text;
                Assert.StartsWith("Classement :", classement);
                Assert.True(classement.IndexOf("Bob a un score de 2") < classement.IndexOf("Alice a un score de 0"));
                Assert.Contains("CAD /", classement);
                Assert.False(form.valider.Enabled);
            }
        }

        private static string Valider(GameForm form, string mot)
        {
            form.mot.Text = mot;
            form.valider.PerformClick();
            return form.message.Text;
        }
    }
}
