/*
 * Read-only title and a settable caption for a progress view.
 */
namespace kkm.plugin.Views.Progress
{
	public interface IProgressViewController
	{
		string ProgressTitle { get; }
		string ProgressCaption { set; get; }
	}
}
