/*
 * A named tree node grouping child spaces and programs; both lists start null and are set only
 * through their setters, so check them before iterating.
 */
using System.Collections.Generic;

namespace ZalriLia.Chart.Data.Models
{
    public class SpaceModel
    {
        private List<SpaceModel> _spaceModels;
        private List<ProgramModel> _programModels;

        public string SpaceName { get; set; }

        public List<SpaceModel> SpaceModels
        {
            get { return _spaceModels; }
            set { _spaceModels = value; }
        }

        public List<ProgramModel> ProgramModels
        {
            get { return _programModels; }
            set { _programModels = value; }
        }
    }
}
