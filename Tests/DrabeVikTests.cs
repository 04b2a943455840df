/*
 * Checks the breadcrumb control inside a shown Form. Both tests build the same three-step trail
 * through Trail, then move between crumbs or repaint, and compare every crumb's state or every
 * caption label's Enabled flag at once.
 */
using System.Linq;
using System.Windows.Forms;
using DrabeVik;
using Xunit;

namespace AOCUIInstaller.Tests
{
    public class DrabeVikTests
    {
        /// <summary>
        /// Adds crumbs One, Two and Three, with heading, description and context id taken from the
        /// step name; only One starts as Current and the rest as NotVisited. InitializeBreadCrumb
        /// runs after all crumbs are added and before the host is shown.
        /// </summary>
        private static SitemapControl Trail(Form host)
        {
            SitemapControl sitemap = new SitemapControl();
            sitemap.Dock = DockStyle.Top;
            foreach (string step in new[] { "One", "Two", "Three" })
            {
                Crumb crumb = sitemap.BreadCrumb.AddCrumb(step);
                crumb.Heading = step;
                crumb.Description = "About " + step;
                crumb.ContextId = step;
                crumb.State = (step == "One") ? BreadCrumbState.Current : BreadCrumbState.NotVisited;
            }
            sitemap.InitializeBreadCrumb();
            host.Controls.Add(sitemap);
            host.Show();
            return sitemap;
        }

        /// <summary>
        /// Crumb states in the order GetBreadCrumb gives them, so a whole trail can be compared in
        /// one assert.
        /// </summary>
        private static BreadCrumbState[] States(SitemapControl sitemap)
        {
            return sitemap.BreadCrumb.GetBreadCrumb().Select(c => c.State).ToArray();
        }

        [Fact]
        public void CrumbsMoveForwardBackAndByContext()
        {
            using (Form host = new Form())
            {
                SitemapControl sitemap = Trail(host);
                // One Next turns the current crumb Visited and the next one Current.
                sitemap.NextCrumb();
                Assert.Equal(new[] { BreadCrumbState.Visited, BreadCrumbState.Current, BreadCrumbState.NotVisited }, States(sitemap));
                sitemap.NextCrumb();
                // This third Next from the start would pass the last crumb; the assert expects the
                // last crumb to stay Current.
                sitemap.NextCrumb();
                Assert.Equal(BreadCrumbState.Current, States(sitemap)[2]);
                // Going back leaves the crumb just left as Visited rather than NotVisited.
                sitemap.PreviousCrumb();
                Assert.Equal(new[] { BreadCrumbState.Visited, BreadCrumbState.Current, BreadCrumbState.Visited }, States(sitemap));
                // With Two current, GotoCrumb(1, 0) ends with the first crumb Current and both
                // later crumbs Visited.
                sitemap.GotoCrumb(1, 0);
                Assert.Equal(new[] { BreadCrumbState.Current, BreadCrumbState.Visited, BreadCrumbState.Visited }, States(sitemap));
                // Making Two current through GetCrumb resets the crumb after it to NotVisited,
                // whereas GotoCrumb kept it Visited.
                sitemap.BreadCrumb.SetCurrentCrumb(sitemap.BreadCrumb.GetCrumb("Two"));
                Assert.Equal(new[] { BreadCrumbState.Visited, BreadCrumbState.Current, BreadCrumbState.NotVisited }, States(sitemap));
            }
        }

        [Fact]
        public void PaintingEnablesOnlyTheCurrentCaptionUnlessToggledOff()
        {
            using (Form host = new Form())
            {
                SitemapControl sitemap = Trail(host);
                // Refresh forces a paint, after which only the current crumb's caption is expected
                // to be enabled.
                sitemap.Refresh();
                Label[] captions = sitemap.Controls.OfType<Label>().ToArray();
                Assert.Equal(new[] { true, false, false }, captions.Select(l => l.Enabled));
                Assert.True(captions[0].Visible);

                // ToggleEnable(false) disables even the current caption on the next paint, and
                // ToggleEnable(true) brings it back.
                sitemap.ToggleEnable(false);
                sitemap.Refresh();
                Assert.False(captions[0].Enabled);
                sitemap.ToggleEnable(true);
                sitemap.Refresh();
                Assert.True(captions[0].Enabled);
            }
        }
    }
}
