/*
 * Checks that the view and view-item model types raise PropertyChanged only when a value really
 * changes. It also checks that setting Position writes a zero X through to the coordinate
 * properties and still announces "Position". Each recorder is attached after the object
 * initializer runs, so initial assignments are not counted.
 */
using System.Collections.Generic;
using System.Windows;
using Xunit;

namespace EvteRex.Tests
{
    public class ModelTests
    {
        private static List<string> Record(System.ComponentModel.INotifyPropertyChanged source)
        {
            var names = new List<string>();
            // The list fills as events fire, so it must be read after the setters have run.
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void ViewAnnouncesOnlyRealChanges()
        {
            var view = new TCIView();
            List<string> names = Record(view);

            view.Name = "a";
            // The second, equal assignment must raise nothing, because a second "Name" entry would
            // fail the exact-sequence assert.
            view.Name = "a";

            Assert.Equal(new[] { "Name" }, names);
        }

        [Fact]
        public void ViewItemAnnouncesOnlyRealChanges()
        {
            var item = new TCIViewItem();
            List<string> names = Record(item);

            item.IsHidden = true;
            item.IsHidden = true;

            Assert.Equal(new[] { "IsHidden" }, names);
        }

        [Fact]
        public void ViewPositionStoresZeroCoordinate()
        {
            // Starting at (1, 2) makes the move to X = 0 a real change, so X stays 1 unless the
            // zero is actually stored.
            var view = new TCIView { Position = new Point(1, 2) };
            List<string> names = Record(view);

            view.Position = new Point(0, 5);

            Assert.Equal(0.0, view.PositionX);
            Assert.Equal(5.0, view.PositionY);
            Assert.Contains("Position", names);
        }

        [Fact]
        public void ViewItemPositionStoresZeroCoordinate()
        {
            var item = new TCIViewItem { Position = new Point(1, 2) };
            List<string> names = Record(item);

            item.Position = new Point(0, 5);

            // The view item exposes its coordinates as X and Y, while the view uses PositionX and
            // PositionY.
            Assert.Equal(0.0, item.X);
            Assert.Equal(5.0, item.Y);
            Assert.Contains("Position", names);
        }
    }
}
