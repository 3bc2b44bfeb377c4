using System.Collections.Generic;
using System.Linq;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.DataAdapter;

namespace ZalriLia.Chart.FormulaEdit
{
    /// <summary>
    /// Opens the formula source editor on the formula file of the chart's programs.
    /// </summary>
    public class EditFormulaViewModel
    {
        private readonly List<ProgramModel> _programModels;

        public EditFormulaViewModel(List<ProgramModel> programModels)
        {
            _programModels = programModels;
        }

        public void OpenEditer()
        {
            ProgramModel program = _programModels.FirstOrDefault();
            if (program != null)
            {
                IDataService service = new DataService();
                service.OpenFormulaEdit(program.Name);
            }
        }
    }
}
