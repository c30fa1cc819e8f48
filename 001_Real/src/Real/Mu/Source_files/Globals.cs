using System;
using System.Collections.Generic;

namespace Real.Mu.Source_files
{
    /// <summary>
    /// Shared static state read and written by each step of the update flow.
    /// </summary>
    class Globals
    {
        // Formulario
        public static pForm pForm;
        /// <summary>
        /// Set true once all pending patches are installed, or when none were needed.
        /// </summary>
        public static bool GameUpdated;

        // URL do servidor (diretório web contendo patches)
        public static string ServerURL = "https://updates.example/wyd/update/";

        // Nome do arquivo que lista todos os patches (ex: 731.zip, 730.zip, etc)
        public static string PatchlistName = "Update.txt";

        // Nome do binário principal do jogo
        public static string BinaryName = "wyd.exe";

        // Arquivo local que guarda a versão instalada
        public static string VersionFile = "patch.ver";

        // Lista de todos os arquivos .zip (patches) disponíveis no servidor
        public static List<PatchEntry> Patches = new List<PatchEntry>();

        // Lista de patches a serem baixados/instalados
        public static List<PatchEntry> PendingPatches = new List<PatchEntry>();

        // Representa cada arquivo .zip de patch
        public struct PatchEntry
        {
            /// <summary>
            /// Used both as the path relative to ServerURL and as the local zip name.
            /// </summary>
            public string FileName;  // Ex: "731.zip"
            /// <summary>
            /// Parsed from the file name without extension; entries exist only when that parse
            /// succeeds.
            /// </summary>
            public int Version;      // Ex: 731
        }
    }
}
