/*
 * Tests that the ribbon view model builds tabs, bars, items and drop-downs from an XML ribbon
 * file, and that MainViewModel's Button_Click enables every item and raises change notices. Each
 * test first writes the XML into a fresh temporary directory and makes that the working directory.
 * Only then does it construct the view model, which reads that file. Items flattens the result in
 * document order so assertions can pick items by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using RibbonApplication.Models;
using RibbonApplication.ViewModels;
using Xunit;

namespace Project2.Tests
{
    // Ribbon.ParseXMLRun reads "..\..\XMLFiles\ribboncontents.xml" from the working directory, which on
    // Linux is one file name inside it; the working directory is process-wide, so these tests run in turn.
    public class RibbonTests
    {
        /// <summary>
        /// Covers three item shapes: one with no child elements, a large disabled split button with
        /// two drop-downs, and a small enabled checkbox with an empty tooltip.
        /// </summary>
        const string Branches = @"<ribbon><tab name='T'><bar name='B'>
            <item name='Bare' />
            <item name='Split'><large bool='true' /><image location='a.png' />
              <kind type='Splitbutton'><dropdown name='One' /><dropdown name='Two' /></kind>
              <tooltip content='tip' /><state enabled='false' /></item>
            <item name='Small'><large bool='false' /><image location='b.png' /><kind type='Checkbox' />
              <tooltip content='' /><state enabled='true' /></item>
            </bar></tab></ribbon>";

        static void UseRibbonFile(string xml)
        {
            // A fresh directory on each call keeps one test's file from being read by another.
            string directory = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(directory, @"..\..\XMLFiles\ribboncontents.xml"), xml);
            // Set after the write, and before any view model is built, because the file is read
            // relative to this directory.
            Environment.CurrentDirectory = directory;
        }

        static List<Ribbon.CustomRibbonItem> Items(RibbonViewModel ribbon)
        {
            // Tabs, then bars, then items, in XML order, so in Branches index 0 is Bare, 1 is
            // Split and 2 is Small.
            return ribbon.CustomRibbonTabs.SelectMany(tab => tab.CustomRibbonBars).SelectMany(bar => bar.CustomRibbonItems).ToList();
        }

        [Fact]
        public void LoadsTheShippedRibbonFile()
        {
            // Expects a copy of the shipped file beside the test assembly.
            UseRibbonFile(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ribboncontents.xml")));

            var ribbon = new RibbonViewModel();
            var items = Items(ribbon);

            Assert.Equal(new[] { "Home", "View" }, ribbon.CustomRibbonTabs.Select(tab => tab.TabHeader));
            Assert.Equal(new[] { "Clipboard", "Options" }, ribbon.CustomRibbonTabs[0].CustomRibbonBars.Select(bar => bar.BarHeader));
            Assert.Equal(new[] { "Splitbutton", "Button", "separator", "Button", "Checkbox", "" }, items.Select(item => item.ItemType));
            var paste = items[0];
            Assert.Equal("Paste", paste.ItemHeader);
            Assert.Equal("/Images/blank.png", paste.Image);
            Assert.Equal("Paste from the clipboard", paste.ToolTip);
            Assert.True(paste.IsLarge && paste.IsEnabled);
            Assert.Equal(new[] { "Paste Special", "Paste as Text" }, paste.CustomRibbonDropDowns.Select(entry => entry.DropDownHeader));
        }

        [Fact]
        public void ParsesEachKindOfItem()
        {
            UseRibbonFile(Branches);

            var items = Items(new RibbonViewModel());

            var bare = items[0];
            Assert.Equal("Bare", bare.ItemHeader);
            // With no large or state element, both flags are expected false and the type empty.
            Assert.False(bare.IsEnabled || bare.IsLarge);
            Assert.Equal("", bare.ItemType);
            Assert.Empty(bare.CustomRibbonDropDowns);
            var split = items[1];
            Assert.True(split.IsLarge);
            Assert.False(split.IsEnabled);
            Assert.Equal(new[] { "One", "Two" }, split.CustomRibbonDropDowns.Select(entry => entry.DropDownHeader));
            var small = items[2];
            Assert.False(small.IsLarge);
            Assert.True(small.IsEnabled);
            Assert.Empty(small.CustomRibbonDropDowns);
        }

        [Fact]
        public void ButtonClickEnablesEveryItem()
        {
            UseRibbonFile(Branches);
            // MEF composes MainViewModel with only its own type in the catalog, so the test drives
            // it as built by the container.
            var main = new CompositionContainer(new TypeCatalog(typeof(MainViewModel))).GetExportedValue<MainViewModel>();
            var changed = new List<string>();
            main.Ribbon.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Split starts disabled, so its own IsEnabled notice can be checked alongside the
            // ribbon's notices.
            Items(main.Ribbon)[1].PropertyChanged += (sender, e) => changed.Add("item " + e.PropertyName);
            // Confirms that something is disabled before the click, so the assertion after it is
            // meaningful.
            Assert.Contains(Items(main.Ribbon), item => !item.IsEnabled);

            main.Button_Click();

            Assert.All(Items(main.Ribbon), item => Assert.True(item.IsEnabled));
            Assert.Contains("CustomRibbonTabs", changed);
            Assert.Contains("item IsEnabled", changed);
        }
    }
}
