/*
 * Holds a FinishResult that is set once in the constructor and exposed through a read-only
 * property.
 */
namespace CyveTix
{
  public class FinishWizardEventArgs
  {
    #region Properties and Variables

    private FinishResult _result;
    public FinishResult Result
    {
      get { return _result; }
    }

    #endregion

    public FinishWizardEventArgs(FinishResult result)
    {
      _result = result;
    }
  }
}
