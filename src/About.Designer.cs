namespace DuplicateSongFinder
{
  partial class About
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.m_LabelProduct = new System.Windows.Forms.Label();
      this.m_ButtonOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_LabelProduct
      // 
      this.m_LabelProduct.AutoSize = true;
      this.m_LabelProduct.Location = new System.Drawing.Point(12, 12);
      this.m_LabelProduct.Name = "m_LabelProduct";
      this.m_LabelProduct.Size = new System.Drawing.Size(0, 13);
      this.m_LabelProduct.TabIndex = 0;
      // 
      // m_ButtonOk
      // 
      this.m_ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_ButtonOk.Location = new System.Drawing.Point(197, 66);
      this.m_ButtonOk.Name = "m_ButtonOk";
      this.m_ButtonOk.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonOk.TabIndex = 1;
      this.m_ButtonOk.Text = "OK";
      this.m_ButtonOk.UseVisualStyleBackColor = true;
      // 
      // About
      // 
      this.AcceptButton = this.m_ButtonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 101);
      this.Controls.Add(this.m_LabelProduct);
      this.Controls.Add(this.m_ButtonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "About";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Über";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label m_LabelProduct;
    private System.Windows.Forms.Button m_ButtonOk;
  }
}
