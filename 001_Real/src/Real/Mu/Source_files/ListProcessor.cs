using System.IO;

namespace Real.Mu.Source_files
{
    class ListProcessor
    {
        // Processa cada linha de Update.txt, extraindo o número e nome do zip
        public static void AddFile(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return;

            string fileName = line.Trim();
            // "731.zip" becomes "731" and version 731; a name like "patch1.zip" is skipped.
            string nameOnly = Path.GetFileNameWithoutExtension(fileName);

            if (!int.TryParse(nameOnly, out int version))
                return; // ignora linhas inválidas

            // Duplicate lines are not filtered, so the same version can be listed twice.
            Globals.Patches.Add(new Globals.PatchEntry
            {
                FileName = fileName,
                Version = version
            });
        }
    }
}
