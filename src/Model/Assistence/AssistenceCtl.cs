using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Auswertung
{
    /// <summary>
    /// Questions and result of the new-configuration assistant: 1 file and hardware, 2 number of
    /// modules, 3 module names (only with several modules), 4 base settings; CreateConfigPart4
    /// makes the *.ssc file from the empty template.
    /// </summary>
    public class AssistenceCtl
    {
        private const string SSA16 = "SSA16";
        private const string SSA21 = "SSA21";

        private readonly AssitenceQuestionPage page1;
        private readonly AssitenceQuestionPage page2;
        private readonly AssitenceQuestionPage page4;
        private AssitenceQuestionPage page3;
        private List<short> page3ModuleNumbers = new List<short>();

        public AssitenceQuestion FilePath { get; private set; }
        public AssitenceQuestion FileName { get; private set; }
        public AssitenceQuestion NewVersion { get; private set; }
        public AssitenceQuestion HwPlattform { get; private set; }
        public AssitenceQuestion ModuleCount { get; private set; }
        public AssitenceQuestion FirstModuleNr { get; private set; }
        public AssitenceQuestion Language { get; private set; }

        /// <summary>
        /// The configuration file made by CreateConfigPart4.
        /// </summary>
        public string CreatedFileName { get; private set; }

        public AssistenceCtl(string newestVersion, string defaultDirectory)
        {
            int maxModuleCount = DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount;
            FilePath = new AssitenceQuestion(Ausgabetexte.FilePath, QuestionType.STRING, defaultDirectory);
            FileName = new AssitenceQuestion(Ausgabetexte.FileName, QuestionType.STRING, "");
            HwPlattform = new AssitenceQuestion(Ausgabetexte.HwPlattform, QuestionType.SELECTION, SSA21, new List<string>() { SSA16, SSA21 });
            NewVersion = new AssitenceQuestion(Ausgabetexte.Version, QuestionType.SELECTION, newestVersion, new List<string>() { newestVersion });
            ModuleCount = new AssitenceQuestion(Ausgabetexte.Count, QuestionType.NUMBER, "1") { MinValue = 1, MaxValue = maxModuleCount };
            FirstModuleNr = new AssitenceQuestion(Ausgabetexte.ModulNr, QuestionType.NUMBER, "1") { MinValue = 1, MaxValue = maxModuleCount };
            Language = new AssitenceQuestion(Ausgabetexte.Language, QuestionType.SELECTION, "de", new List<string>() { "de", "en" });

            page1 = new AssitenceQuestionPage(
                new AssitenceQuestionButton(Ausgabetexte.FilePath, Ausgabetexte.FilePath, FilePath),
                new AssitenceQuestionButton(Ausgabetexte.FileName, Ausgabetexte.FileName, FileName),
                new AssitenceQuestionButton(Ausgabetexte.Hardwareversion, Ausgabetexte.Hardwareversion, HwPlattform, NewVersion));
            page2 = new AssitenceQuestionPage(
                new AssitenceQuestionButton(Ausgabetexte.Modul, Ausgabetexte.Count, ModuleCount, FirstModuleNr));
            page4 = new AssitenceQuestionPage(
                new AssitenceQuestionButton(Ausgabetexte.BaseSettings, Ausgabetexte.BaseSettings, Language));
        }

        public AssitenceQuestionPage GetAssitenceQuestionsPage1()
        {
            return page1;
        }

        public AssitenceQuestionPage GetAssitenceQuestionsPage2()
        {
            return page2;
        }

        /// <summary>
        /// One entry per module for its name; null with a single module (the step is skipped).
        /// </summary>
        public AssitenceQuestionPage GetAssitenceQuestionsPage3()
        {
            List<short> moduleNumbers = GetModuleNumbers();
            if (moduleNumbers.Count <= 1)
            {
                return null;
            }
            if (page3 == null || !page3ModuleNumbers.SequenceEqual(moduleNumbers))
            {
                page3ModuleNumbers = moduleNumbers;
                page3 = new AssitenceQuestionPage(moduleNumbers.Select(nr =>
                    new AssitenceQuestionButton(Ausgabetexte.Modul + " " + nr, Ausgabetexte.Name,
                        new AssitenceQuestion(Ausgabetexte.Name, QuestionType.STRING, Ausgabetexte.Modul + " " + nr))).ToArray());
            }
            return page3;
        }

        public AssitenceQuestionPage GetAssitenceQuestionPage4()
        {
            return page4;
        }

        public bool HasFileName()
        {
            return FilePath.GetAnswerString().Length > 0 && FileName.GetAnswerString().Length > 0;
        }

        /// <summary>
        /// The module numbers FirstModuleNr, FirstModuleNr + 1, ... (ModuleCount of them, up to MaxModuleCount).
        /// </summary>
        public List<short> GetModuleNumbers()
        {
            int first = Math.Max(1, FirstModuleNr.GetAnswerInt());
            int count = Math.Max(1, ModuleCount.GetAnswerInt());
            int max = DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount;
            List<short> result = new List<short>();
            for (int nr = first; nr < first + count && nr <= max; nr++)
            {
                result.Add((short)nr);
            }
            return result;
        }

        private string GetModuleName(short moduleNr)
        {
            AssitenceQuestionPage page = GetAssitenceQuestionsPage3();
            if (page == null)
            {
                return Ausgabetexte.Modul + " " + moduleNr;
            }
            return page.AssistenceQuestionButtons[page3ModuleNumbers.IndexOf(moduleNr)].AssitenceQuestions[0].GetAnswerString();
        }

        /// <summary>
        /// Makes the configuration: the empty template of the chosen version with one module
        /// database per module (name, language, hardware platform), packed into FilePath/FileName.
        /// </summary>
        public void CreateConfigPart4()
        {
            string version = NewVersion.GetAnswerString();
            string templateFolder = ObsaTraConfig.Instance.GetEmptyDBFilePath(version);
            string sscFileName = FileUtilities.SetSscExtension(Path.Combine(FilePath.GetAnswerString(), FileName.GetAnswerString()), version);
            string tmpFolder = FileUtilities.GetTempFolder(sscFileName, DataLoaderFactory.Instance.CreateNewTimeStamp());
            Directory.CreateDirectory(tmpFolder);
            int hwPlattform = HwPlattform.GetAnswerString().Equals(SSA16) ? (int)HwPlattformEnum.SSA16 : (int)HwPlattformEnum.SSA21;

            foreach (string file in Directory.GetFiles(templateFolder))
            {
                if (Path.GetFileName(file).Equals("ConfigModule.1.sqlite"))
                {
                    foreach (short moduleNr in GetModuleNumbers())
                    {
                        string moduleFile = DataLoaderFactory.Instance.GetModulSQLiteName(moduleNr);
                        File.Copy(file, Path.Combine(tmpFolder, moduleFile));
                        InitModule(Path.Combine(tmpFolder, moduleFile), GetModuleName(moduleNr), Language.GetAnswerString());
                        if (DBUtilities.GetSystemVersion(version) >= 52)
                        {
                            DataLoaderFactory.Instance.InitModuleHwPlattform(tmpFolder, moduleFile, hwPlattform);
                        }
                    }
                }
                else
                {
                    File.Copy(file, Path.Combine(tmpFolder, Path.GetFileName(file)));
                }
            }
            FileUtilities.CreateTarBZip2(tmpFolder, sscFileName, new List<string>());
            CreatedFileName = sscFileName;
            LogWriter.Instance.Log(MessageType.INFO, "Assistent: Konfiguration " + sscFileName + " erstellt.");
        }

        private static void InitModule(string moduleFile, string name, string language)
        {
            SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(moduleFile);
            try
            {
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("UPDATE Module SET name = :name, language = :language", sQLiteConnection))
                {
                    sQLiteCommand.Parameters.Add("name", DbType.String).Value = name;
                    sQLiteCommand.Parameters.Add("language", DbType.String).Value = language;
                    sQLiteCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                DBUtilities.CloseFinalizers(sQLiteConnection);
            }
        }
    }
}
