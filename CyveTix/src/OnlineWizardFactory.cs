/*
 * Creates the IxroTix versions of the online backup and recovery wizard pieces. The single
 * instance is created on first access. The backup methods return individual steps, each with a
 * black ForeColor, plus a form that holds only a container. The recovery form method builds all
 * three steps around one Account, links them to each other, and adds them to an
 * IxroTixWizardContainer frame, whose SetStep requires every step to implement IIxroTixWizardStep.
 */
using System.Drawing;

using SOSLibrary;
using CyveTix.Backup;
using CyveTix.Recovery;

namespace CyveTix
{
  public class OnlineWizardFactory
  {
    #region Properties and Variables

    private static OnlineWizardFactory _instance;
    public static OnlineWizardFactory Instance
    {
      // Created on the first read of Instance and reused on every later read.
      get
      {
        if (_instance == null)
          _instance = new OnlineWizardFactory();

        return _instance;
      }
    }

    #endregion

    /// <summary>
    /// Private, so Instance is the only way to get a factory.
    /// </summary>
    private OnlineWizardFactory()
    {
    }

    #region IxroTix

    #region OnlineBackup

    public OnlineBackupStep1 CreateOnlineBackupStep1()
    {
      IxroTixOnlineBackupStep1 step = new IxroTixOnlineBackupStep1();
      step.ForeColor = Color.Black;

      return step;
    }

    public OnlineBackupStep2 CreateOnlineBackupStep2()
    {
      IxroTixOnlineBackupStep2 step = new IxroTixOnlineBackupStep2();
      step.ForeColor = Color.Black;

      return step;
    }

    public OnlineBackupStep3 CreateOnlineBackupStep3()
    {
      IxroTixOnlineBackupStep3 step = new IxroTixOnlineBackupStep3();
      step.ForeColor = Color.Black;

      return step;
    }

    public OnlineBackupStep4 CreateOnlineBackupStep4()
    {
      IxroTixOnlineBackupStep4 step = new IxroTixOnlineBackupStep4();
      step.ForeColor = Color.Black;

      return step;
    }

    public OnlineBackupContainer CreateOnlineBackupContainer()
    {
      return new IxroTixOnlineBackupContainer();
    }

    /// <summary>
    /// Only the size and container are set here; this method adds no steps to the form.
    /// </summary>
    public WizardForm CreateOnlineBackupWizardForm()
    {
      WizardForm wizardForm = new WizardForm();
      wizardForm.Size = FormSize;

      wizardForm.WizardContainer = CreateOnlineBackupContainer();

      return wizardForm;
    }

    #endregion

    #region OnlineRecovery

    public OnlineRecoveryStep1 CreateOnlineRecoveryStep1(Account account)
    {
      // Declared as the base step type, but the object created is the IxroTix subclass.
      OnlineRecoveryStep1 step = new IxroTixOnlineRecoveryStep1();
      step.UserAccount = account;

      return step;
    }

    public OnlineRecoveryStep2 CreateOnlineRecoveryStep2(Account account)
    {
      OnlineRecoveryStep2 step = new IxroTixOnlineRecoveryStep2();
      step.UserAccount = account;

      return step;
    }

    public OnlineRecoveryStep3 CreateOnlineRecoveryStep3(Account account)
    {
      OnlineRecoveryStep3 step = new IxroTixOnlineRecoveryStep3();
      step.UserAccount = account;

      return step;
    }

    public WizardForm CreateRecoveryBackupWizardForm(Account account)
    {
      WizardForm wizardForm = new WizardForm();
      wizardForm.Size = FormSize;

      // All three steps receive the same Account reference.
      OnlineRecoveryStep1 step1 = CreateOnlineRecoveryStep1(account);
      OnlineRecoveryStep2 step2 = CreateOnlineRecoveryStep2(account);
      OnlineRecoveryStep3 step3 = CreateOnlineRecoveryStep3(account);

      step1.ForeColor = Color.Black;
      step2.ForeColor = Color.Black;
      step3.ForeColor = Color.Black;

      // IxroTixWizardContainer.SetStep casts each step to IIxroTixWizardStep, so every step added
      // below must implement that interface.
      wizardForm.WizardContainer = CreateWizardContainer();

      // Links set here: step1 to step2, step2 back to step1, and step3 to step2; step2 gets no
      // link to step3.
      step1.Step2 = step2;

      step2.Step1 = step1;

      step3.Step2 = step2;

      // Steps are added in the order 1, 2, 3.
      wizardForm.Steps.Add(step1);
      wizardForm.Steps.Add(step2);
      wizardForm.Steps.Add(step3);

      return wizardForm;
    }

    #endregion

    public BaseWizardContainer CreateWizardContainer()
    {
      return new IxroTixWizardContainer();
    }

    /// <summary>
    /// Returns a new 752 by 583 Size on each read; both wizard forms use it.
    /// </summary>
    public Size FormSize
    {
      get { return new Size(752, 583); }
    }

    #endregion

    #region Recovery

    public RecoverPath CreateRecoverPath()
    {
      return new RecoverPath();
    }

    #endregion
  }
}
