// Stand-in for the configurator host's view model; not the project's code.
namespace Ixtelin.Synapse3.ViewModel
{
    public class Charlotte5VM
    {
        public Ixtelin.Synapse3.Model.Charlotte4Model GetCharlotte4 { get; set; } = new Ixtelin.Synapse3.Model.Charlotte4Model();
        public Ixtelin.Synapse3.Model.Charlotte4Profile SelectedProfile { get; set; }
    }
}
