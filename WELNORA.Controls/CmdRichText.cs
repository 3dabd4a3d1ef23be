/*
 * Two console-style RichTextBox controls show a read-only transcript whose lines start with a ">>"
 * prompt, and NewLine appends output while reusing an empty trailing prompt. CmdRichText2 trims
 * old lines and lets every key through. CmdRichText handles Enter, Up and Down itself and keeps
 * the caret at or after the last prompt, and that clamp also decides whether other keys are
 * suppressed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace WELNORA.Controls
{
    public class CmdRichText2 : RichTextBox
    {
        private IContainer components;

        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        private int StartIndex = 0;
        private bool Handled = false;
        private int index = 0;

        /// <summary>
        /// 一个CmdRichText
        /// </summary>
        public CmdRichText2()
        {
            Text = ">>";
            Font = new Font("宋体", 9f);
            ReadOnly = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Resets the handled flag so RichTextBox processes every key normally.
            e.Handled = false;
            base.OnKeyDown(e);
        }

       

        /// <summary>
        /// 清屏
        /// </summary>
        public void Clear()
        {
            Text = ">>";
            this.Focus();
        }

        /// <summary>
        /// 追加字符串
        /// </summary>
        /// <param name="text"></param>
        public void NewLine(string text)
        {
            // Once the transcript passes 100 lines, the oldest 10 are dropped, so 101 lines become
            // 91.
            if (this.Lines.Length > 100)
                this.Lines = this.Lines.Skip(10).ToArray();

            // A bare ">>" line takes the text directly; otherwise a new prompt line is started. A
            // fresh prompt always follows, so ">>" plus "ok" becomes ">>ok\n>>".
            var lastLine = this.Lines[this.Lines.Length - 1];
            if (lastLine == ">>")
                this.AppendText(text);
            else
               this.AppendText("\n>>" + text);
            this.AppendText("\n>>");
            this.ScrollToCaret();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }

    public class CmdRichText : RichTextBox
    {
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        private int StartIndex = 0;
        private bool Handled = false;
        private int index = 0;

        /// <summary>
        /// 一个CmdRichText
        /// </summary>
        public CmdRichText()
        {
            Text = ">>";
            Font = new Font("宋体", 9f);
            ReadOnly = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter works only when the caret is at the very end; anywhere else it is swallowed.
            if (e.KeyCode == Keys.Return && SelectionStart != Text.Length)  //回车
                e.Handled = true;
            else if (e.KeyCode == Keys.Return && SelectionStart == Text.Length)  //回车
            {
                // Appending raises TextChanged, which reruns the caret clamp, and then the caret
                // is moved to the end.
                Text += "\n>>";

                SelectionStart = Text.Length;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right) { }
                //记忆输入
            else if (e.KeyCode == Keys.Up)
            {
                // Up increments index and Down decrements it, logging the value; neither key is
                // marked handled.
                index++;
                Console.WriteLine(index);
            }
            else if (e.KeyCode == Keys.Down)
            {
                index--;
                Console.WriteLine(index);
            }
            //其它不理会
            else
                e.Handled = Handled;
            // Any other key is suppressed when the latest selection change had to pull the caret
            // forward, as recorded in Handled.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Raises TextChanged, then reruns the caret clamp after every text change.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnSelectionChanged(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (Lines.Length == 0) return;

            // Editing starts after the last ">>". For ">>ab\n>>", StartIndex is 5, so a caret at 3
            // moves to 7.
            StartIndex = Text.LastIndexOf(">>");
            Handled = false;

            if (SelectionStart >= StartIndex + 2)
            {

            }
            else
            {
                // If this assignment re-enters the handler, the caret already sits at the bound
                // and stays put.
                SelectionStart = StartIndex + 2;
                Handled = true;
            }
        }

        /// <summary>
        /// 清屏
        /// </summary>
        public void Clear()
        {
            Text = ">>";
            this.Focus();
        }

        /// <summary>
        /// 追加字符串
        /// </summary>
        /// <param name="text"></param>
        public void NewLine(string text)
        {
            // Same prompt reuse as CmdRichText2.NewLine, but without trimming lines.
            var lastLine = this.Lines[this.Lines.Length - 1];
            if (lastLine == ">>")
                this.AppendText(text);
            else
               this.AppendText("\n>>" + text);
            this.AppendText("\n>>");
            this.ScrollToCaret();
        }
    }
}
