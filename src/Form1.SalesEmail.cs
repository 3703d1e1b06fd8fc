/*
 * Builds the recipient list for the outstanding-entries email when its button is clicked, then
 * shows the email panel. The handler disables its own button first. It then adds either one fixed
 * test address or the entries of one region's saved comma-separated setting, taken from the first
 * visible region browser. For that setting, double quotes are stripped and the text is split on
 * commas. Index 0 is added directly, indices 1 to 20 each have their own guarded block that skips
 * a missing index, and a loop adds index 21 onward, so each entry appears once per click in
 * setting order. The form member lefttofquote is overwritten along the way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using RestSharp.Extensions;
using NAV2DAILY_Updater;
namespace DailyReport_Updater
{
    public partial class Form1 : Form, INAV2DAILY_Updatable
    {
        /// <summary>
        /// Fills li_SalesEmail with recipients for the outstanding-entries email, then shows
        /// gro_Email. In test mode only the fixed test address is added. Otherwise the saved list
        /// for the first visible browser supplies all its entries, checked in the order SA, DC,
        /// PH, CA, AR, RE. Items are appended to whatever li_SalesEmail already holds. Nothing here
        /// clears the list, removes duplicates or checks the format of an entry.
        /// </summary>
        private void bu_SalesEmail_Click(object sender, EventArgs e)
        {
            // Disabling comes first, and nothing in this handler turns the button back on. Once
            // clicked it stays disabled after the handler returns, so a further click cannot run
            // this code and append the same recipients a second time.
            bu_SalesEmail.Enabled = false;
            // Test mode takes precedence over every region. When ch_TEST is checked, no setting is
            // read and no browser visibility is tested, so the result does not depend on which
            // region page is on screen.
            if (ch_TEST.Checked)
            {
                // One fixed address is appended per click in test mode. Because the list is not
                // cleared first, anything already in li_SalesEmail stays ahead of it.
                li_SalesEmail.Items.Add("report.tester@mail.example");
            }
            else
            {
                // Only the first visible browser in this else-if chain is used. If webBrowserSA
                // and webBrowserRE are both visible, only outstandingSA is read. If no browser is
                // visible, the chain adds nothing and control goes straight to showing gro_Email.
                if (webBrowserSA.Visible)
                {
                    // Replace strips every double-quote character wherever it sits, not just at
                    // the ends. Example: a stored value of "S1","S2" becomes S1,S2 and then splits
                    // into two entries. A value made only of quotes becomes empty and so adds
                    // nothing.
                    string somedata = Properties.Settings.Default.outstandingSA.ToString().Replace("\"", "");
                    // ii is only the loop index for entries from 21 onward. Its starting value of
                    // 0 is overwritten with 21 before it is ever read.
                    int ii = 0;
                    // An empty value adds nothing. A single code with no comma is added on its
                    // own.
                    if (somedata != "")
                    {
                        // StringSplitOptions.None keeps empty entries and trims nothing. Example:
                        // "S1,,S2, " gives 4 entries: "S1", "", "S2" and " ". Each of these is
                        // added as an item like any other. Split always returns at least one
                        // entry.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Needs no try, because index 0 always exists.
                        // Entries reach the list in the same order they have in the setting.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Each numbered block from here handles one fixed index, 1 through 20. The
                        // try path adds the entry when the index exists. When it does not, the
                        // array read throws IndexOutOfRangeException and the catch takes over. For
                        // S1,S2 this block adds S2; for a single code S1 it adds nothing.
                        try
                        {
                            // Splitting somedata again gives a new array with the same entries as
                            // the split above, because somedata does not change inside this
                            // branch. The index read next therefore refers to the same entry the
                            // first split produced.
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // lefttofquote is not a local of this method, so this write stays
                            // visible to the rest of the form after the handler returns. The write
                            // happens only when index 1 exists; otherwise the read throws first
                            // and the previous value is kept.
                            lefttofquote = retSalespersonCodes[1].ToString();
                            // lefttofquote came from a split on commas, so it contains no comma,
                            // and this split yields exactly one entry equal to it. Even an empty
                            // entry gives a one-entry array holding the empty string, so index 0
                            // on the next line always exists.
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            // The item added is therefore lefttofquote itself, with any spaces
                            // kept. For "S1, S2", with a space after the comma, the item is " S2"
                            // with its leading space; nothing in this path trims it.
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            // Reached only when index 1 is out of range. The inner try reads the
                            // same missing index from the same array, so it throws again.
                            try
                            {
                                // The assignment inside the argument runs before Add, so it fails
                                // on the out-of-range read. Neither lefttofquote nor the list
                                // changes. The empty catch below drops this second exception, and
                                // control moves on to index 2.
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 exists only when the setting has at least three entries, that is
                        // two commas. For S1,S2,S3 this block adds S3 and sets lefttofquote to S3.
                        // For S1,S2 it ends in the catch.
                        try
                        {
                            // Each block starts from a fresh split, so how an earlier block ended
                            // has no effect on this one. The entries always match those of the
                            // first split.
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // An empty entry still occupies an index. For S1,,S3, index 1 is the
                            // empty string, which the previous block added as a blank item, and
                            // index 2 is S3.
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            // Items reach li_SalesEmail in index order, so the list mirrors the
                            // setting. A code listed twice in the setting appears twice in the
                            // list.
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            // For a two-entry value, index 2 is missing. Every later block up to
                            // index 20 takes this same catch route and adds nothing.
                            try
                            {
                                // This is the same double failure as for index 1: the out-of-range
                                // read throws before Add can run, and the empty catch swallows it.
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four entries. Example: S1,S2,S3,S4 adds S4 here, while
                        // S1,S2,S3 reaches the catch.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // After this write lefttofquote holds the fourth entry, and each later
                            // successful block overwrites it. Its final value is the highest-index
                            // entry that existed among indices 1 to 20; with a single entry it
                            // keeps whatever it held before the click.
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                // A missing index is skipped without any message, and the blocks
                                // and the loop further down still run.
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five entries, four commas. A trailing comma counts:
                        // S1,S2,S3,S4, has five entries, the last one empty, so this block adds an
                        // empty item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            // An empty or blank entry is added like any other, so the list can end
                            // up with blank rows.
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six entries. With exactly five, such as S1 to S5, this is
                        // the first block to reach the catch, and blocks 6 to 20 do the same.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven entries, six commas. For a seven-entry value this
                        // adds the seventh entry, and that entry stays in lefttofquote because
                        // every later block misses.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight entries. Example: A,B,C,D,E,F,G,H adds H here, and
                        // the items from this click so far read A through H in setting order.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine entries. Quotes are removed before splitting, so a
                        // quoted "X,Y" becomes two entries, and every entry after it moves one
                        // index higher.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten entries. For S1 followed by nine commas and then S10,
                        // this block adds S10, after blocks 1 to 8 added eight empty items.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven entries. Ten codes followed by a trailing comma
                        // make eleven entries, and this block then adds an empty item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve entries. The first eleven have already been
                        // appended by index 0 and blocks 1 to 10, so this item is the twelfth that
                        // this click adds.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen entries. For a twelve-entry value this is the
                        // first miss, and lefttofquote keeps the entry from index 11.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen entries. If a code appears at index 0 and again
                        // at index 13, it is appended twice, because no step compares entries.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen entries. A miss here, like every miss, throws and
                        // is caught twice before moving on, so even a one-entry value runs through
                        // all twenty blocks.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen entries, fifteen commas. For S1 to S16 this block
                        // adds S16.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen entries. With exactly seventeen, lefttofquote
                        // ends as the seventeenth entry, because blocks 17 to 20 all fail before
                        // they can assign it.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen entries. Spaces around a comma stay in the
                        // entries: "S17 ,S18" gives "S17 " with a trailing space and "S18".
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen entries. Item order still matches the setting,
                        // because each block runs only after the one before it has finished.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty entries. With exactly twenty, this is the last
                        // block that adds an item: block 20 misses and the loop below does not
                        // run.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Index 20 is the last fixed block; the loop after it adds entries 21
                        // onward. For S1,S2,S3, indices 3 to 20 are missing, so 18 blocks end in
                        // the catch.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // Index 20 needs 21 entries, that is 20 commas. For a 21-entry value
                            // this is the final entry, and the loop's condition 21 < 21 is false
                            // at once.
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            // Index 20 missing adds nothing here either.
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // The loop starts at 21 because indices 0 to 20 were handled above, so
                            // no entry is added twice. Example: 25 entries makes it add indices 21
                            // to 24, four items. The loop never writes lefttofquote, so that
                            // member keeps the index-20 entry.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }
                }
                else if (webBrowserDC.Visible)
                {
                    // Same steps as the SA branch, reading outstandingDC instead. The six region
                    // branches are separate copies. A change to quote removal or splitting must
                    // be made in each of them, or the regions will behave differently.
                    string somedata = Properties.Settings.Default.outstandingDC.ToString().Replace("\"", "");
                    // As in SA, ii serves only the loop for entries from index 21 and is set to 21
                    // before use.
                    int ii = 0;
                    // An empty DC value adds nothing; a single code is added.
                    if (somedata != "")
                    {
                        // Because quotes were stripped first, a DC value of "D1","D2" splits into
                        // D1 and D2. A value containing no comma gives a one-entry array.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Safe without a try, because index 0 always exists.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Index 1 of the DC value needs two entries. For D1,D2 this adds D2 and
                        // sets lefttofquote to D2. For D1 alone the block fails and nothing is
                        // added.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[1].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            // A missing index throws at the read inside the try and again at the
                            // same read here. The empty catch below drops the second exception.
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 of the DC list needs three entries. For D1,,D3 this adds D3,
                        // after block 1 added an empty item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four DC entries. With only three, this is the first block
                        // to miss, and every later fixed block misses too.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five DC entries. A trailing comma after four codes creates
                        // an empty fifth entry, which this block adds.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six entries. The DC branch writes the same lefttofquote
                        // member as the other regions, so after a DC click it holds a DC entry.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven DC entries. Example: D1 to D7 adds D7 here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight entries, seven commas. With eight, lefttofquote ends
                        // as D8, since blocks 8 to 20 all miss.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine DC entries. A quoted pair such as "X,Y" counts as two
                        // entries once its quotes are stripped, so each later entry sits one index
                        // higher.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten DC entries. For D1 to D10 this adds D10. For nine
                        // entries the block reaches the catch, and no item or lefttofquote change
                        // results.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven DC entries. An entry made only of spaces is not
                        // empty, so it is added as a blank-looking item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve DC entries. Items already in li_SalesEmail before
                        // the click stay ahead of everything this branch adds.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen DC entries. For thirteen, this adds D13 and
                        // leaves lefttofquote as D13.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen DC entries. A repeated code such as D1 at index
                        // 13 is added a second time.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen DC entries, fourteen commas. With fewer, the try
                        // fails on the read before the inner split runs.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen DC entries. Example: D1 to D16 adds D16 here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen DC entries. For a seventeen-entry value this is
                        // the last item added, and blocks 17 to 20 then miss.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen DC entries. An empty entry from two commas in a
                        // row is added here if it sits at index 17.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen DC entries. With nineteen, lefttofquote ends as
                        // the nineteenth entry.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty DC entries. For exactly twenty, the index-20 block
                        // and the loop both add nothing.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Last fixed index for DC; the loop after it adds entries 21 onward.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // Index 20 needs 21 DC entries. For 21 entries this adds the last one,
                            // and the loop's condition is false at once.
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // For a DC value with 23 entries this loop adds indices 21 and 22, two
                            // items. Up to 21 entries it adds nothing.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }
                }
                else if (webBrowserPH.Visible)
                {
                    // The same quote stripping is applied to outstandingPH, removing every double
                    // quote wherever it sits.
                    string somedata = Properties.Settings.Default.outstandingPH.ToString().Replace("\"", "");
                    // ii is only the loop index for entries from 21 on, and it is set to 21 before
                    // it is read.
                    int ii = 0;
                    // An empty PH value adds nothing.
                    if (somedata != "")
                    {
                        // Split keeps empty entries, so a PH value of P1, has two entries and adds
                        // P1 followed by an empty item.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Index 0 always exists.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Index 1 of the PH value needs two entries. For P1,P2 this adds P2. For
                        // P1 alone, both reads of index 1 throw and nothing is added.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[1].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            // Reached only on a missing index. The second read fails in the same
                            // way, and its exception is swallowed.
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 needs three PH entries. For P1,P2,P3 this adds P3 and sets
                        // lefttofquote to P3.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four PH entries. With three, this block and every later
                        // fixed block end in the catch.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five PH entries, four commas. A value ending in a comma
                        // after four codes adds an empty item here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six PH entries. The inner split here returns one entry
                        // equal to lefttofquote, because lefttofquote contains no comma.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven PH entries. Example: P1 to P7 adds P7 here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight PH entries. With exactly eight, lefttofquote ends as
                        // P8.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine PH entries. Leading or trailing spaces in an entry
                        // are kept in the item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten PH entries. For nine, the first failing read here
                        // leaves both the list and lefttofquote unchanged.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven PH entries. Example: P1 to P11 adds P11.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve PH entries. A repeated PH code is appended again,
                        // because nothing compares items.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen PH entries. With thirteen, this is the last item
                        // added before blocks 13 to 20 miss.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen PH entries, thirteen commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen PH entries. An empty entry at index 14, from two
                        // commas in a row, is added as a blank item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen PH entries. Example: P1 to P16 adds P16 and
                        // leaves lefttofquote as P16.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen PH entries. For fewer, the try and its catch
                        // both fail on the read and move on.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen PH entries. A quoted "X,Y" counts as two entries
                        // after the quotes are removed.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen PH entries. With nineteen, lefttofquote ends as
                        // the nineteenth entry.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty PH entries. For exactly twenty, nothing is added
                        // after this block.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Index 20 is the final fixed block for PH; the loop after it adds the rest.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // Index 20 needs 21 PH entries. For 21, this adds the last entry and
                            // the loop adds nothing.
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // For a PH value with 30 entries this loop adds indices 21 to 29, nine
                            // items, in setting order.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }
                }

                else if (webBrowserCA.Visible)
                {
                    // outstandingCA goes through the same quote stripping as the other regions.
                    // "C1","C2" becomes C1,C2.
                    string somedata = Properties.Settings.Default.outstandingCA.ToString().Replace("\"", "");
                    // ii is used only by the loop for index 21 onward.
                    int ii = 0;
                    // An empty CA value contributes no item at all.
                    if (somedata != "")
                    {
                        // A CA value with no comma gives a one-entry array, so only the direct add
                        // below contributes an item.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Always present, since Split returns at least one entry.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Index 1 of the CA value needs two entries. For C1,C2 this adds C2 and
                        // sets lefttofquote to C2.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[1].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 needs three CA entries. For C1,,C3 block 1 added an empty item
                        // and this block adds C3.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four CA entries. With three, this is the first miss, and
                        // blocks 4 to 20 miss as well.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five CA entries, four commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six CA entries. Example: C1 to C6 adds C6 here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven CA entries. A trailing comma after six codes makes
                        // index 6 an empty entry, which is added as a blank item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight CA entries. With eight, lefttofquote ends as C8.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine CA entries. A miss changes neither the list nor
                        // lefttofquote.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten CA entries. Example: C1 to C10 adds C10.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven CA entries. Spaces next to a comma stay part of
                        // the entry added here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve CA entries. A code repeated at index 11 is
                        // appended a second time.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen CA entries, twelve commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen CA entries. With fourteen, this is the last
                        // block to add an item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen CA entries. Example: C1 to C15 adds C15 and
                        // leaves lefttofquote as C15.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen CA entries. Quote removal can split a quoted
                        // "X,Y" into two entries and shift later indices by one.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen CA entries. For fewer, both reads of index 16
                        // throw and each exception is caught.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen CA entries. With eighteen, lefttofquote ends as
                        // the eighteenth entry.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen CA entries. Example: C1 to C19 adds C19.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty CA entries. For exactly twenty, block 20 misses
                        // and the loop does not run.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Index 20 is the last fixed CA block and needs 21 entries. The loop below
                        // adds any entries from index 21 on, so no entry is skipped or added
                        // twice.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // For a CA value with 22 entries this loop adds just index 21, one
                            // item.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }
                }
                else if (webBrowserAR.Visible)
                {
                    // The same quote stripping is applied to outstandingAR. A value made only of
                    // quotes becomes empty and adds nothing.
                    string somedata = Properties.Settings.Default.outstandingAR.ToString().Replace("\"", "");
                    // ii is the loop index for entries from 21 onward and is set to 21 before use.
                    int ii = 0;
                    // An empty AR value adds nothing; a single code is added.
                    if (somedata != "")
                    {
                        // Split on commas keeps empty entries and trims nothing, exactly as in the
                        // other regions.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Always in range here, since Split returns at least one entry.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Index 1 of the AR value needs two entries. For A1,A2 this adds A2. For
                        // A1 alone, nothing is added here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[1].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 needs three AR entries. With three, lefttofquote ends as the
                        // third entry.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four AR entries. Example: A1 to A4 adds A4 here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five AR entries. With four, this block and all later fixed
                        // blocks end in the catch.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six AR entries, five commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven AR entries. A blank entry from two commas in a row
                        // is added as an empty item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight AR entries. Example: A1 to A8 adds A8 and leaves
                        // lefttofquote as A8.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine AR entries. A missing index causes two caught
                        // exceptions and no change.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten AR entries. A code listed twice is added twice.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven AR entries. Example: A1 to A11 adds A11.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve AR entries. With twelve, this is the last item
                        // before the later blocks miss.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen AR entries, twelve commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen AR entries. Spaces in an entry survive into the
                        // item text.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen AR entries. Example: A1 to A15 adds A15.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen AR entries. With sixteen, lefttofquote ends as
                        // A16.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen AR entries. A quoted pair split by quote
                        // removal moves every later entry up one index.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen AR entries. For fewer, the block adds nothing
                        // and control moves to index 18.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen AR entries. Example: A1 to A19 adds A19.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty AR entries. For exactly twenty, nothing more is
                        // added after this block.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Final fixed AR index; the loop after it adds entries 21 onward.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // Index 20 needs 21 AR entries. When present, this is the last entry
                            // whose value goes into lefttofquote.
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // For an AR value with 24 entries this loop adds indices 21, 22 and
                            // 23, three items.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }
                }
                else if (webBrowserRE.Visible)
                {
                    // outstandingRE goes through the same quote stripping. "R1","R2" becomes
                    // R1,R2.
                    string somedata = Properties.Settings.Default.outstandingRE.ToString().Replace("\"", "");
                    // ii is used only by the loop for index 21 onward.
                    int ii = 0;
                    // An empty RE value adds nothing.
                    if (somedata != "")
                    {
                        // An RE value of R1,R2 splits into two entries, and each is added once.
                        string[] retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                        
                        // Index 0 is always in range.
                        li_SalesEmail.Items.Add(retSalespersonCodes[0].ToString());


                        // Index 1 of the RE value needs two entries. For R1 alone both reads fail
                        // and no item is added.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[1].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[1].ToString());
                            }
                            catch { }
                        }

                        // Index 2 needs three RE entries. Example: R1,R2,R3 adds R3 and leaves
                        // lefttofquote as R3.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[2].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[2].ToString());
                            }
                            catch { }
                        }

                        // Index 3 needs four RE entries. With three, every block from here to
                        // index 20 reaches the catch.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[3].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[3].ToString());
                            }
                            catch { }
                        }

                        // Index 4 needs five RE entries. A trailing comma after four codes adds an
                        // empty item here.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[4].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[4].ToString());
                            }
                            catch { }
                        }

                        // Index 5 needs six RE entries, five commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[5].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[5].ToString());
                            }
                            catch { }
                        }

                        // Index 6 needs seven RE entries. Example: R1 to R7 adds R7.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[6].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[6].ToString());
                            }
                            catch { }
                        }

                        // Index 7 needs eight RE entries. With eight, lefttofquote ends as R8.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[7].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[7].ToString());
                            }
                            catch { }
                        }

                        // Index 8 needs nine RE entries. A miss leaves both the list and
                        // lefttofquote as they were.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[8].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[8].ToString());
                            }
                            catch { }
                        }

                        // Index 9 needs ten RE entries. A repeated RE code is appended again.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[9].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[9].ToString());
                            }
                            catch { }
                        }

                        // Index 10 needs eleven RE entries. Example: R1 to R11 adds R11.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[10].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[10].ToString());
                            }
                            catch { }
                        }

                        // Index 11 needs twelve RE entries. Spaces beside commas stay in the item
                        // text.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[11].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[11].ToString());
                            }
                            catch { }
                        }

                        // Index 12 needs thirteen RE entries, twelve commas.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[12].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[12].ToString());
                            }
                            catch { }
                        }

                        // Index 13 needs fourteen RE entries. With fourteen, this is the last
                        // block that adds an item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[13].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[13].ToString());
                            }
                            catch { }
                        }

                        // Index 14 needs fifteen RE entries. Example: R1 to R15 adds R15.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[14].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[14].ToString());
                            }
                            catch { }
                        }

                        // Index 15 needs sixteen RE entries. An empty entry at this index is added
                        // as a blank item.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[15].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[15].ToString());
                            }
                            catch { }
                        }

                        // Index 16 needs seventeen RE entries. With seventeen, lefttofquote ends
                        // as R17.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[16].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[16].ToString());
                            }
                            catch { }
                        }

                        // Index 17 needs eighteen RE entries. For fewer, both reads throw and are
                        // caught.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[17].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[17].ToString());
                            }
                            catch { }
                        }

                        // Index 18 needs nineteen RE entries. Example: R1 to R19 adds R19.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[18].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[18].ToString());
                            }
                            catch { }
                        }

                        // Index 19 needs twenty RE entries. For exactly twenty, the index-20 block
                        // and the loop add nothing.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            lefttofquote = retSalespersonCodes[19].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[19].ToString());
                            }
                            catch { }
                        }

                        // Index 20 is the last fixed RE block; the loop after it adds the rest.
                        try
                        {
                            retSalespersonCodes = somedata.Split(new string[] { "," }, StringSplitOptions.None);
                            // Index 20 needs 21 RE entries. For 21, this adds the last entry.
                            lefttofquote = retSalespersonCodes[20].ToString();
                            string[] retSalespersonCodes2 = lefttofquote.Split(new string[] { "," }, StringSplitOptions.None);
                            li_SalesEmail.Items.Add(retSalespersonCodes2[0].ToString());
                        }
                        catch
                        {
                            try
                            {
                                li_SalesEmail.Items.Add(lefttofquote = retSalespersonCodes[20].ToString());
                            }
                            catch { }
                        }

                        // Entries after index 20 follow in the order of the setting.
                        for (ii = 21; ii < retSalespersonCodes.Length; ii++)
                        {
                            // For an RE value with 26 entries this loop adds indices 21 to 25,
                            // five items, in setting order.
                            li_SalesEmail.Items.Add(retSalespersonCodes[ii].ToString());
                        }
                    }

                }


                
            }
            // Runs on every path: test mode, an empty region value, no visible browser, or
            // a region whose entries were all empty. The panel can therefore appear with an empty
            // or unchanged recipient list.
            gro_Email.Visible = true;
            
        }

    }
}
