/*
 * xUnit tests that open the real MainForm and drive its StorableBox by calling the protected mouse
 * handlers directly. They check the drag events, the header toggle, wrapping after a splitter
 * move, and what the form does with a drop. They depend on the form's starting layout, which has
 * the second group collapsed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StorableBox_Test
{
    // 标题栏高 24，项 64x64：StorableGroup1 的项占两列三行（y 24-216），StorableGroup2 的标题栏在 y 216-240
    public class MainFormTests
    {
        private static MainForm Open(out StorableBox box)
        {
            MainForm form = new MainForm();
            form.Show();
            box = Child<StorableBox>(form);
            return form;
        }

        private static T Child<T>(MainForm form)
        {
            return form.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// Reflection reaches Control's protected On* handlers, so no real input is needed; the
        /// button is always left with one click.
        /// </summary>
        private static void Mouse(Control control, string method, Point point)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        /// <summary>
        /// Only one move, so a drag ending outside the drag rectangle gives Begin and a single
        /// Dragging before End.
        /// </summary>
        private static void Drag(Control control, Point from, Point to)
        {
            Mouse(control, "OnMouseDown", from);
            Mouse(control, "OnMouseMove", to);
            Mouse(control, "OnMouseUp", to);
        }

        private static List<string> Record(StorableBox box)
        {
            List<string> events = new List<string>();
            box.ItemDragBegin += (s, e) => events.Add($"Begin {e.GroupIndex} {e.ItemIndex}");
            box.ItemDragging += (s, e) => events.Add($"Dragging {e.GroupIndex} {e.ItemIndex}");
            box.ItemDragEnd += (s, e) => events.Add($"End {e.GroupIndex} {e.ItemIndex}");
            return events;
        }

        [Fact]
        public void WindowOpensWithTwoGroupsOfFiveItemsWithImages()
        {
            using (MainForm form = Open(out StorableBox box))
            {
                Assert.True(box.Visible);
                Assert.Equal(2, box.Items.Count);
                Assert.All(box.Items, g => Assert.Equal(5, g.Items.Count(i => i.Image != null)));
            }
        }

        [Fact]
        public void HeaderClickUnfoldsAndFoldsGroup()
        {
            using (MainForm form = Open(out StorableBox box))
            {
                List<string> events = Record(box);
                // y 250 falls in the second group's first tile only while that group is open. The
                // first drag raising nothing therefore shows the group starts collapsed.
                Point header = new Point(10, 220), firstItem = new Point(10, 250), away = new Point(40, 280);
                Drag(box, firstItem, away);
                Assert.Empty(events);

                Drag(box, header, header);
                Drag(box, firstItem, away);
                Assert.Equal("Begin 1 0", events.First());

                events.Clear();
                Drag(box, header, header);
                Drag(box, firstItem, away);
                Assert.Empty(events);
            }
        }

        [Fact]
        public void DragRaisesEventsWithIndexesAndClickRaisesNone()
        {
            using (MainForm form = Open(out StorableBox box))
            {
                List<string> events = Record(box);
                // (90, 50) is column 1, row 0 of the first group, which is item 1.
                Point item = new Point(90, 50);
                Drag(box, item, item);
                // (90, 10) hits the first header, and a press on a header never drags.
                Drag(box, new Point(90, 10), new Point(120, 60));
                Assert.Empty(events);

                Mouse(box, "OnMouseDown", item);
                // One pixel from the press stays inside the drag rectangle, so no event is raised
                // yet.
                Mouse(box, "OnMouseMove", new Point(91, 51));
                Assert.Empty(events);
                Mouse(box, "OnMouseMove", new Point(120, 80));
                Mouse(box, "OnMouseMove", new Point(300, 90));
                Mouse(box, "OnMouseUp", new Point(300, 90));
                Assert.Equal(new[] { "Begin 0 1", "Dragging 0 1", "Dragging 0 1", "End 0 1" }, events);
            }
        }

        [Fact]
        public void SplitterNarrowingTheBoxWrapsTilesToOneColumn()
        {
            using (MainForm form = Open(out StorableBox box))
            {
                List<string> events = Record(box);
                // At 100 pixels only one 64-pixel column fits, so y 100 now lands on item 1 of the
                // first group rather than item 2.
                Child<Splitter>(form).SplitPosition = 100;
                Assert.Equal(100, box.Width);
                Drag(box, new Point(10, 100), new Point(40, 130));
                Assert.Equal("Begin 0 1", events.First());
            }
        }

        [Fact]
        public void ItemDroppedOnPanelLeavesLabel()
        {
            using (MainForm form = Open(out StorableBox box))
            {
                Panel panel = Child<Panel>(form);
                Point drop = panel.PointToScreen(new Point(100, 100));
                // The assertions expect a 32x32 cursor on the form during the drag and the default
                // cursor after release. They also expect one 64x64 label, carrying the item's text
                // and image, at the drop point in the panel.
                Mouse(box, "OnMouseDown", new Point(90, 50));
                Cursor.Position = drop;
                Mouse(box, "OnMouseMove", box.PointToClient(drop));
                Assert.NotEqual(Cursors.Default, form.Cursor);
                Assert.Equal(new Size(32, 32), form.Cursor.Size);
                Mouse(box, "OnMouseUp", box.PointToClient(drop));
                Assert.Equal(Cursors.Default, form.Cursor);
                Label label = Assert.IsType<Label>(Assert.Single(panel.Controls.Cast<Control>()));
                Assert.Equal("StorableItem2", label.Text);
                Assert.Equal(new Size(64, 64), label.Size);
                Assert.Equal(new Point(100, 100), label.Location);
                Assert.NotNull(label.Image);
            }
        }
    }
}
