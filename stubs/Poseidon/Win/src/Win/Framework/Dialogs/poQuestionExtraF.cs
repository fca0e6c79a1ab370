// Stands in for the host's UI framework (Poseidon.Win.Framework.Dialogs): a question with two
// answers of the caller's captions and Cancel. InArgs QuestionCaption, QuestionText, CaptionBtnYes,
// CaptionBtnNo; OutArgs "Res" the poDialogRes answered.
using System.Drawing;
using System.Windows.Forms;
using Poseidon.Win.Forms;

namespace Poseidon.Win.Framework.Dialogs
{
	public enum poDialogRes { drYes, drNo, drCancel }

	public class poQuestionExtraF : poBaseF
	{
		protected override void Init()
		{
			base.Init();
			Text = Arg("QuestionCaption");
			ClientSize = new Size(420, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			Label question = new Label { Text = Arg("QuestionText"), Dock = DockStyle.Fill, Padding = new Padding(10) };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(Answer("Cancel", poDialogRes.drCancel));
			buttons.Controls.Add(Answer(Arg("CaptionBtnNo") ?? "No", poDialogRes.drNo));
			buttons.Controls.Add(Answer(Arg("CaptionBtnYes") ?? "Yes", poDialogRes.drYes));
			MainPanel.Controls.Add(question);
			MainPanel.Controls.Add(buttons);
			Args.OutArgs["Res"] = poDialogRes.drCancel;
		}

		/// <summary>Answers the question as the button of that result does, and closes.</summary>
		public void Answer(poDialogRes res)
		{
			Args.OutArgs["Res"] = res;
			Close();
		}

		Button Answer(string text, poDialogRes res)
		{
			Button b = new Button { Text = text, AutoSize = true };
			b.Click += (s, e) => Answer(res);
			return b;
		}

		string Arg(string name)
		{
			object value;
			return Args.InArgs.TryGetValue(name, out value) ? value as string : null;
		}
	}
}
