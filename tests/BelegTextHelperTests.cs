/*
 * Tests the base text helper, which replaces text-module abbreviations in a text, looks up module
 * texts by key, changes them and formats dates. A minimal subclass makes the protected members
 * reachable. A factory builds the helper over a list of modules whose abbreviation is the key in
 * square brackets.
 */
using System;
using System.Collections.ObjectModel;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class BelegTextHelperTests
    {
        /// <summary>
        /// Ein Beleg-Texthelfer, wie ihn ein Beleg ableitet; er reicht die geschuetzten Methoden
        /// durch.
        /// </summary>
        private class TextHelper : BelegTextHelperBasis<Filiale>
        {
            public override void BelegTexteAufloesen(Filiale beleg)
            {
            }

            public override void StandartTextFelderFuellen(Filiale beleg)
            {
            }

            public void SetzeText(string key, string text) => _SetzeText(key, text);

            public string LiefereStringVon(DateTime? wert) => _LiefereStringVon(wert);
        }

        private static TextHelper _Helper(params Tbst[] bausteine)
        {
            return new TextHelper { TextbausteinListe = new ObservableCollection<Tbst>(bausteine) };
        }

        private static Tbst _Baustein(string schluessel, string text)
        {
            return new Tbst { tbst_schluessel = schluessel, tbst_kuerzel = "[" + schluessel + "]", tbst_text = text };
        }

        [Fact]
        public void VerschachtelteKuerzelWerdenAufgeloest()
        {
            var helper = _Helper(_Baustein("GRUSS", "Gruss von [NAME]"), _Baustein("NAME", "Meier"));

            // [GRUSS] expands to a text that still holds [NAME], and a later pass replaces that
            // with Meier.
            Assert.Equal("Text: Gruss von Meier", helper.TextAufloesen("Text: [GRUSS]"));
        }

        [Fact]
        public void HoechstensFuenfDurchlaeufe()
        {
            var helper = _Helper(_Baustein("A", "[B]"), _Baustein("B", "[C]"), _Baustein("C", "[D]"), _Baustein("D", "[E]"), _Baustein("E", "[F]"), _Baustein("F", "ende"));

            // Resolution stops after five passes, so [A] becomes [B], [C], [D], [E] and then [F],
            // which stays unresolved; starting one step later at [B] reaches "ende".
            Assert.Equal("[F]", helper.TextAufloesen("[A]"));
            Assert.Equal("ende", helper.TextAufloesen("[B]"));
        }

        [Fact]
        public void LeererTextBleibtLeer()
        {
            var helper = _Helper(_Baustein("A", "x"));

            // Null and empty input both give an empty string, not null.
            Assert.Equal(string.Empty, helper.TextAufloesen(null));
            Assert.Equal(string.Empty, helper.TextAufloesen(string.Empty));
        }

        [Fact]
        public void LiefereTextNimmtDenErstenTreffer()
        {
            var helper = _Helper(_Baustein("A", "erster"), _Baustein("A", "zweiter"));

            // With duplicate keys the first module in the list wins, and an unknown key yields an
            // empty string.
            Assert.Equal("erster", helper.LiefereText("A"));
            Assert.Equal(string.Empty, helper.LiefereText("B"));
        }

        [Fact]
        public void SetzeTextAendertDenBausteinUndWirftBeiUnbekanntemSchluessel()
        {
            var baustein = _Baustein("A", "alt");
            var helper = _Helper(baustein);

            helper.SetzeText("A", "neu");

            Assert.Equal("neu", baustein.tbst_text);
            // The new text is written into the module object itself. An unknown key throws a plain
            // Exception, and Assert.Throws only passes for exactly that type, not for a subtype.
            Assert.Throws<Exception>(() => helper.SetzeText("B", "x"));
        }

        [Fact]
        public void LiefereStringVonEinemDatum()
        {
            var datum = new DateTime(2026, 12, 14);

            // The expected value uses the current culture's short date format, so the test holds
            // under any culture.
            Assert.Equal(datum.ToShortDateString(), _Helper().LiefereStringVon(datum));
            Assert.Equal(string.Empty, _Helper().LiefereStringVon(null));
        }
    }
}
