namespace Real.Mu.Source_files
{
    class Common
    {
        // Mostra o texto da chave na barra de status da janela principal
        public static void ChangeStatus(string key, params object[] args)
        {
            Globals.pForm.labelStatus.Text = Texts.GetText(key, args);
        }

        // Progresso de toda a atualização
        public static void UpdateCompleteProgress(int percent)
        {
            Globals.pForm.progressBarComplete.Value = percent;
            Globals.pForm.labelComplete.Text = Texts.GetText("COMPLETEPROGRESS", percent);
        }

        // Progresso do arquivo atual, com a velocidade em kb/s
        public static void UpdateCurrentProgress(int percent, double speed)
        {
            Globals.pForm.progressBarCurrent.Value = percent;
            Globals.pForm.labelCurrent.Text = Texts.GetText("CURRENTPROGRESS", percent, speed.ToString("0.00"));
        }
    }
}
