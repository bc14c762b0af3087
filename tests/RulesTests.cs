/*
 * Checks the rules one class at a time on files written by Fichiers: the board's word search, the
 * dictionary's grouping and two lookups, and a player's score. The known 4×4 grid lets each board
 * path below be traced by row and column.
 */
using System.IO;
using Boogle.Scripts;
using Xunit;

namespace Boogle.Tests
{
    public class RulesTests
    {
        [Fact]
        public void LesDesSontLusSansSeparateursEtLePlateauSuitLesCasesAdjacentes()
        {
            Board plateau = new Board();
            plateau.CreateDices(Path.Combine(Fichiers.Ecrire(""), "Des.txt"));
            // Index 3 is the A at row 0, column 3; six A's with no ';' show the separators are
            // dropped.
            Assert.Equal("AAAAAA", new string(plateau.Dices[3].Faces));
            plateau.SetNewBoard();

            // CAD runs from C (1,2) diagonally to A (0,3), then to D (1,3) just below it.
            Assert.True(plateau.IsWordOnBoard("cad"));
            Assert.True(plateau.IsWordOnBoard("BCCA"));  // après l'échec de B, C, C sans A voisin
            Assert.False(plateau.IsWordOnBoard("BCB"));  // une case deux fois
            Assert.False(plateau.IsWordOnBoard("AB"));   // cases éloignées
            Assert.False(plateau.IsWordOnBoard("DE"));   // fin de ligne et début de la suivante
            Assert.False(plateau.IsWordOnBoard("CAZ"));  // lettre absente du plateau
        }

        [Fact]
        public void LeDictionnaireRangeLesMotsParLongueur()
        {
            Dictionnaire dico = new Dictionnaire();
            dico.CreateDictionary(Path.Combine(Fichiers.Ecrire("2\nAU ET\n3\nSEL RIZ\nLIT\n"), "MotsPossibles.txt"));

            // LIT on its own line still counts as a third length-3 word.
            Assert.Contains("Nombre de mots de longueur 2 : 2\nNombre de mots de longueur 3 : 3\n", dico.ToString());
            Assert.True(dico.RechDico("LIT"));
            Assert.False(dico.RechDico("MER"));
            Assert.False(dico.RechDico("MERS"));
        }

        [Fact]
        public void LaRechercheDichotomiqueTrouveLesMotsDeLaListe()
        {
            Dictionnaire dico = new Dictionnaire();
            dico.CreateDictionary(Path.Combine(Fichiers.Ecrire("3\nSEL RIZ LIT ANE BOL\n4\nLOUP\n"), "MotsPossibles.txt"));

            // Bounds 0 and 4 cover the five length-3 words, which the file lists out of
            // alphabetical order.
            foreach (string mot in new[] { "SEL", "RIZ", "LIT", "ANE", "BOL" })
                Assert.True(dico.RechDicoRecursif(0, 4, mot), mot);
            Assert.False(dico.RechDicoRecursif(0, 4, "MER"));
            // AMIES has five letters, a length with no words in the file.
            Assert.False(dico.RechDicoRecursif(0, 4, "AMIES"));
        }

        [Fact]
        public void LeScoreEstTronque()
        {
            Player joueur = new Player("Alice");
            joueur.AddWord("ARBRE");
            Assert.Equal(5, joueur.Score);
            // Five letters gave 5 points and three give 2, so the total becomes 7.
            joueur.AddWord("SEL");
            Assert.Equal(7, joueur.Score);
            Assert.True(joueur.Contains("SEL"));
        }
    }
}
