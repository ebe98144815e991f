/*
 * Checks the text module record. Its validation reports nothing, its edit stamp is set only after
 * a change, its key holds two fields, and its text form lists the main fields. It also confirms
 * that several element checks report no errors for empty objects.
 */
using System;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class TbstTests
    {
        [Fact]
        public void TbstPruefungMeldetKeinenFehler()
        {
            var tbst = new Tbst { tbst_schluessel = "GRUSS" };

            Assert.Equal(string.Empty, tbst.Error);
            Assert.Equal(string.Empty, tbst["tbst_schluessel"]);
        }

        [Fact]
        public void NurGeaenderteBausteineBekommenDenBearbeitungsstempel()
        {
            var parameter = new ServerParameter { Editor = 7 };
            var unveraendert = new Tbst();
            var geaendert = new Tbst { tbst_text = "neu" };
            // The time is taken before stamping, so the edit date can be checked from below
            // without depending on the exact clock.
            var vorher = DateTime.Now;

            unveraendert.AktualisiereZuletztgeaendert(parameter);
            geaendert.AktualisiereZuletztgeaendert(parameter);

            // The unchanged module keeps editor 0 and the default date, so the stamp is expected
            // only after a field was set.
            Assert.Equal(0, unveraendert.tbst_editor);
            Assert.Equal(default(DateTime), unveraendert.tbst_editdat);
            Assert.Equal(7, geaendert.tbst_editor);
            Assert.True(geaendert.tbst_editdat >= vorher);
        }

        [Fact]
        public void IdAusSchluesselUndKategorieUndToString()
        {
            var tbst = new Tbst { tbst_key_tbst = 5, tbst_kategorie = "X", tbst_schluessel = "GRUSS", tbst_text = "Hallo" };

            Assert.Equal(5, tbst.ID["tbst_key_tbst"]);
            Assert.Equal("X", tbst.ID["tbst_kategorie"]);
            // The key is expected to hold exactly the key number and the category, not the key
            // text.
            Assert.Equal(2, tbst.ID.Count);
            Assert.Equal("Key: 5 Fest: False Kategorie: X Schluessel: GRUSS Text: Hallo", tbst.ToString());
        }

        [Fact]
        public void ElementpruefungenMeldenKeineFehler()
        {
            Assert.False(new BatbPruefung().Pruefe(new Batb()).HatFehler());
            // The property names passed vary (none, a name, empty, another) to show that none of
            // them leads to an error.
            Assert.False(new BekdPruefung().Pruefe(new Bekd(), "FeldName").HatFehler());
            Assert.False(new BlgaPruefung().Pruefe(new Blga(), string.Empty).HatFehler());
            Assert.False(new DeanPruefung().Pruefe(new Dean(), "Anderes").HatFehler());
            Assert.False(new TbstPruefung().Pruefe(new Tbst()).HatFehler());
        }
    }
}
