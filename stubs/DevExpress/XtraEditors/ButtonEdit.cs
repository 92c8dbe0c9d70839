// Stand-in for DevExpress: ButtonEdit is a text box with its Properties.Buttons as small buttons at its right.
// Mono paints no buttons inside a TextBox, so the text box and the buttons share a Panel; Text and TextChanged are the text box's.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ButtonEdit : Panel
	{
		private readonly TextBox textBox = new TextBox();

		public ButtonEdit()
		{
			Height = textBox.Height;
			textBox.Dock = DockStyle.Fill;
			textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
			Controls.Add(textBox);
			Properties.Buttons.Added += AddButton;
		}

		public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();

		public override string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
		}

		private void AddButton(EditorButton editorButton)
		{
			Button button = new Button();
			button.Text = editorButton.Kind == ButtonPredefines.Ellipsis ? "..." : editorButton.Caption;
			button.Image = editorButton.Image;
			button.Width = button.Text.Length == 0 ? 24 : TextRenderer.MeasureText(button.Text, Font).Width + 16;
			button.Dock = DockStyle.Right;
			button.Click += delegate { Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(editorButton)); };
			Controls.Add(button);
			textBox.BringToFront();
		}
	}
}
