using System;
using System.Windows.Forms;

namespace lorrevia.com.Bridge.Common
{
  /// <summary>Base of the forms: wait cursor and message boxes
  /// </summary>
  public class FormBase : Form
  {
    /// <summary>System CD of the caller; the message boxes' caption when given
    /// </summary>
    private readonly string m_SystemCD;

    /// <summary>Resource of the caller
    /// </summary>
    protected readonly ResourceBase m_ResourceBase;

    /// <summary>Constructor
    /// </summary>
    public FormBase() : this(string.Empty, null)
    {
    }

    /// <summary>Constructor
    /// </summary>
    /// <param name="inSystemCD">system CD</param>
    /// <param name="inResouceBase">resource of the caller</param>
    public FormBase(string inSystemCD, ResourceBase inResouceBase)
    {
      m_SystemCD = inSystemCD;
      m_ResourceBase = inResouceBase;
    }

    /// <summary>Turns the wait cursor on
    /// </summary>
    protected void SetCursorWait()
    {
      this.Cursor = Cursors.WaitCursor;
    }

    /// <summary>Turns the wait cursor off
    /// </summary>
    protected void SetCursorNormal()
    {
      this.Cursor = Cursors.Default;
    }

    /// <summary>Error message
    /// </summary>
    /// <param name="inResourceBase">resource</param>
    /// <param name="inNumber">message number</param>
    /// <param name="inText">text for {0}</param>
    protected void ErrorMessage(ResourceBase inResourceBase, int inNumber, string inText)
    {
      ShowMessage(string.Format(inResourceBase.GetMessage(inNumber), inText), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>Information message
    /// </summary>
    /// <param name="inResourceBase">resource</param>
    /// <param name="inNumber">message number</param>
    protected void InformationMessage(ResourceBase inResourceBase, int inNumber)
    {
      InformationMessage(inResourceBase, inNumber, string.Empty);
    }

    /// <summary>Information message
    /// </summary>
    /// <param name="inResourceBase">resource</param>
    /// <param name="inNumber">message number</param>
    /// <param name="inText">text for {0}</param>
    protected void InformationMessage(ResourceBase inResourceBase, int inNumber, string inText)
    {
      ShowMessage(string.Format(inResourceBase.GetMessage(inNumber), inText), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>Message that asks for an answer
    /// </summary>
    /// <param name="inResourceBase">resource</param>
    /// <param name="inButtons">buttons</param>
    /// <param name="inIcon">icon</param>
    /// <param name="inNumber">message number</param>
    /// <returns>the answer</returns>
    protected DialogResult ResultMessage(ResourceBase inResourceBase, MessageBoxButtons inButtons, MessageBoxIcon inIcon, int inNumber)
    {
      return ShowMessage(inResourceBase.GetMessage(inNumber), inButtons, inIcon);
    }

    /// <summary>Error message of an exception
    /// </summary>
    /// <param name="inException">exception</param>
    protected void ExceptionMessage(Exception inException)
    {
      ShowMessage(UserException.GetExceptionSimpleMessage(inException), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>Shows a message box over this form
    /// </summary>
    private DialogResult ShowMessage(string inText, MessageBoxButtons inButtons, MessageBoxIcon inIcon)
    {
      return MessageBox.Show(this, inText, string.IsNullOrEmpty(m_SystemCD) ? this.Text : m_SystemCD, inButtons, inIcon);
    }
  }
}
