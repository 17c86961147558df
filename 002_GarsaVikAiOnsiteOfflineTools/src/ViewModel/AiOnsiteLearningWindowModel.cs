using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// Learning window model: attaches to the learning engine (oot, started with the tool's main
    /// window), writes the ids of the images to learn and sends train_start, then asks
    /// train_status until the engine reports 100 percent. Stop sends train_stop.
    /// </summary>
    public class AiOnsiteLearningWindowModel : BaseViewModel
    {
        private int progressValue;
        private string progressText;

        /// <summary>
        /// Learning progress, 0 to 100.
        /// </summary>
        public int ProgressValue
        {
            get { return progressValue; }
            set { SetProperty(ref progressValue, value); }
        }

        public string ProgressText
        {
            get { return progressText; }
            set { SetProperty(ref progressText, value); }
        }

        /// <summary>
        /// Ids of the images to learn; set by the opener.
        /// </summary>
        public List<string> LearnImageIds { get; set; }

        /// <summary>
        /// The learning engine's pipe (ictoot1 on this machine).
        /// </summary>
        public NamedPipeClientStreamHelper OotPipe { get; set; } = new NamedPipeClientStreamHelper(LibraryUtils.GetLocalIP(), CommonConsts.OOT_NAME_PIPE);

        /// <summary>
        /// Milliseconds between two train_status requests.
        /// </summary>
        public int StatusInterval { get; set; } = CommonConsts.INT_SLEEP_1S;

        public bool IsLearning { get; private set; }

        /// <summary>
        /// True once the engine has finished learning.
        /// </summary>
        public bool IsFinished { get; private set; }

        /// <summary>
        /// The engine's description of the last failure, or null.
        /// </summary>
        public string ErrorDescription { get; private set; }

        public override void InitLanguage()
        {
            base.InitLanguage();
            Title = LanguageUtils.GetLangStr(LanguageConsts.Learning_Status_Title);
        }

        /// <summary>
        /// Runs the whole learning sequence; true when the engine finished learning.
        /// </summary>
        public async Task<bool> StartLearn()
        {
            ErrorDescription = null;
            IsFinished = false;
            ProgressValue = 0;
            ProgressText = LanguageUtils.GetLangStr(LanguageConsts.Learning_LearningInfo);
            try
            {
                OotOutputData res = await OotPipe.UseOOTStart();
                if (res.Result)
                {
                    CommonLibInterface.CreateLearnImageId(LearnImageIds);
                    res = await OotPipe.StartLearnByOOT(new OotInputData
                    {
                        Application = CommonConsts.OOT_LEARN_APP_KEY,
                        Request = CommonConsts.OOT_LEARN_START_KEY,
                        Train_image_path = GlobalVariable.DataImagePath,
                        Train_csv_path = GlobalVariable.DataModelPath,
                        Output_model_path = GlobalVariable.DataModelTrainPath,
                        Train_ids = LearnImageIds
                    });
                }
                IsLearning = res.Result;
                while (IsLearning)
                {
                    await Task.Delay(StatusInterval);
                    res = await OotPipe.GetLearnStatus();
                    if (!IsLearning || !res.Result)
                    {
                        break;
                    }
                    // The engine reports its progress in percent; 100 means the model is written.
                    if (int.TryParse(res.Description, out int percent))
                    {
                        ProgressValue = percent;
                    }
                    if (ProgressValue >= CommonConsts.INT_100)
                    {
                        IsFinished = true;
                        break;
                    }
                }
                if (!res.Result)
                {
                    ErrorDescription = res.Description;
                }
            }
            catch (Exception ex)
            {
                ErrorDescription = ex.Message;
            }
            IsLearning = false;
            if (IsFinished)
            {
                ProgressValue = CommonConsts.INT_100;
                ProgressText = LanguageUtils.GetLangStr(LanguageConsts.Learning_LearnFinished);
            }
            else
            {
                ProgressText = LanguageUtils.GetLangStr(LanguageConsts.Learning_LearnError) + " " + ErrorDescription;
            }
            return IsFinished;
        }

        /// <summary>
        /// Stops a running learning with train_stop.
        /// </summary>
        public async Task StopLearn()
        {
            if (!IsLearning)
            {
                return;
            }
            IsLearning = false;
            OotOutputData res = await OotPipe.StopLearnByOOT();
            if (!res.Result)
            {
                ErrorDescription = res.Description;
            }
        }

        /// <summary>
        /// Closing the window stops a running learning.
        /// </summary>
        public override async void ClosingProcess(object obj)
        {
            await StopLearn();
        }
    }
}
