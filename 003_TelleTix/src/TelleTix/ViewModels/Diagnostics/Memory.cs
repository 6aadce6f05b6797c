using System;
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Diagnostics
{
    /// <summary>
    /// Diagnostics view model that lists memory and thread-pool figures from the memory service.
    /// Update rebuilds every field from one new snapshot. Native figures appear only when the
    /// service reports them available. The Refresh and GC buttons are rebuilt on each pass.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Memory : FormViewModelBase
    {
	    private readonly Core.Profiling.IMemoryService _memory;

	    public Memory(Core.Profiling.IMemoryService memory)
		    : base()
	    {
		    _memory = memory;
		    Title = "Memory";
			MainActionVisible = false;
	    }

	    private void Update()
	    {
		    var info = _memory.GetInfo();
			// All fields, buttons included, are cleared and re-added, so each Update shows a
			// single consistent snapshot.
			ClearFields();

		    AddField(new SectionHeaderField {Label = ".Net stats"});
		    AddField(new OneRowTextDisplayField {Label = "Processor count", Value = info.ProcessorCount.ToString()});
		    AddField(new OneRowTextDisplayField {Label = "GC total", Value=$"{info.GcTotalMemory:N}"});
			AddField(new OneRowTextDisplayField {Label = "gen 0", Value = $"{info.GcGen0:N}" });
			AddField(new OneRowTextDisplayField {Label = "gen 1", Value = $"{info.GcGen1:N}" });
			AddField(new OneRowTextDisplayField {Label = "gen 2", Value = $"{info.GcGen2:N}" });
			AddField(new OneRowTextDisplayField {Label = "MaxThreads", Value = $"{info.MaxThreads:N}" });
			AddField(new OneRowTextDisplayField {Label = "MinThreads", Value = $"{info.MinThreads:N}" });
		    // Used and free memory, and the percentage of max, turn to the negative color when
		    // Usage() is above 0.8.
		    var color = info.Usage() > 0.8 ? GuiHelper.Colors.NegativeAmountColor : GuiHelper.Colors.TextColor;
			
		    if (_memory.NativeStatsAvailable())
		    {
			    AddField(new SectionHeaderField { Label = "Native stats" });
			    AddField(new OneRowTextDisplayField {Label = "Used Memory", Value = $"{info.UsedMemory:N}", TextColor = color });
			    AddField(new OneRowTextDisplayField {Label = "Free Memory", Value =$"{info.FreeMemory:N}", TextColor = color});
			    AddField(new OneRowTextDisplayField {Label = "Heap Memory", Value =$"{info.TotalMemory:N}"});
			    AddField(new OneRowTextDisplayField {Label = "Max Memory", Value =$"{info.MaxMemory:N}"});
			    AddField(new OneRowTextDisplayField {Label = "% Used Heap", Value =$"{info.HeapUsage():P}"});
			    AddField(new OneRowTextDisplayField {Label = "% Used Max", Value =$"{info.Usage():P}", TextColor = color});
			    
			}

		    // The buttons are re-created here because ClearFields removed the previous ones.
		    AddField(new SubmitButton {Text = "Refresh", Command = new Xamarin.Forms.Command(Update)});
		    AddField(new SubmitButton {Text = "GC", Command = new Xamarin.Forms.Command(() =>
		    {
			    // The collection runs before Update, so the figures shown are the ones after the
			    // GC.
			    _memory.GC();
			    Update();
		    })});

		}

	    protected override Task LoadData(ApiRequestMode mode)
	    {
		    Update();
		    return Task.CompletedTask;
	    }

	    /// <summary>
	    /// Left empty because the constructor hides the main action; Refresh and GC carry the page.
	    /// </summary>
	    protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
