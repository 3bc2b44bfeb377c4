/*
 * Loads an indicator "space" tree from a file through DataService and turns it into WPF menus or
 * formula lookups. CreateIndicatorMenu makes a root MenuItem, and MenuByRecursion adds nested
 * submenus for child spaces and leaf entries for programs. Each item's Tag holds its model, and
 * only the leaves get the click handler. GetFormulaByName finds a program by name, ignoring case,
 * and converts it to a FormulaModel. Every public method reads the file again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.DataAdapter;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class FormulaHelper
    {
        public static MenuItem CreateIndicatorMenu(string fileName, RoutedEventHandler indicatorHandler)
        {
            IDataService service = new DataService();
            var spaceModel = service.LoadSpaceFromFile(fileName);
            if (spaceModel != null)
            {
                var spaceMenu = new MenuItem();
                spaceMenu.Header = spaceModel.SpaceName;
                spaceMenu.Tag = spaceModel;
                MenuByRecursion(spaceMenu, spaceModel, indicatorHandler);
                return spaceMenu;
            }
            // No menu is produced when the file yields no space model.
            return null;
        }

        public static SpaceModel LoadIndicatorSpaceModel(string fileName)
        {
            IDataService service = new DataService();
            var spaceModel = service.LoadSpaceFromFile(fileName);
            return spaceModel;
        }

        private static void MenuByRecursion(MenuItem parentItem, SpaceModel spaceModel, RoutedEventHandler indicatorHandler)
        {
            foreach (var space in spaceModel.SpaceModels)
            {
                var menuItem = new MenuItem();
                menuItem.Header = space.SpaceName;
                menuItem.Tag = space;
                parentItem.Items.Add(menuItem);
                // Child spaces are added before programs, so submenus appear above leaf entries at
                // each level, and the recursion goes as deep as the spaces are nested.
                MenuByRecursion(menuItem, space, indicatorHandler);
            }
            if (spaceModel.ProgramModels != null)
            {
                foreach (var program in spaceModel.ProgramModels)
                {
                    var menuItem = new MenuItem();
                    menuItem.Header = program.Name;
                    menuItem.Tag = program;
                    // The handler can identify the chosen ProgramModel through the sender's Tag.
                    menuItem.Click += indicatorHandler;
                    parentItem.Items.Add(menuItem);
                }
            }
        }


        public static FormulaModel GetFormulaByName(string Name, string filePath)
        {
            IDataService service = new DataService();
            var spaceModel = service.LoadSpaceFromFile(filePath);
            if (spaceModel != null)
            {
                ProgramModel programModel = GetProgramModelByName(Name, spaceModel);
                // A program found with an empty name counts as not found.
                if (programModel != null && !string.IsNullOrEmpty(programModel.Name))
                {
                    return programModel.CovertToFormulaModel();
                }
            }
            return null;
        }

        private static ProgramModel GetProgramModelByName(string programName, SpaceModel spaceModel)
        {
            // Searches only the programs of the root's direct child spaces, so programs on the
            // root itself or in deeper spaces are not reached. The first match wins.
            foreach (var spaceModel_item in spaceModel.SpaceModels)
            {
                if (spaceModel_item.ProgramModels == null)
                {
                    continue;
                }
                foreach (var programModel in spaceModel_item.ProgramModels)
                {
                    // Comparison ignores case by upper-casing both sides, so "abc" matches "ABC".
                    if (programName.ToUpper().Equals(
                        programModel.Name.ToUpper()))
                    {
                        return programModel;
                    }
                }
            }
            return null;
        }
    }
}
