/*
 * Holds the launcher's user-facing messages keyed by name and formats them with string.Format,
 * filling {0}, {1} and {2} from the arguments in order.
 */
using System.Collections.Generic;

namespace Real.Mu.Source_files
{
    class Texts
    {
        private static Dictionary<string, string> Text = new Dictionary<string, string>()
        {
            { "UNKNOWNERROR", "Ocorreu um erro: \n{0}" },
            { "MISSINGBINARY", "O jogo nao pode ser iniciado, arquivo {0} faltando." },
            { "CANNOTSTART", "Nao e possivel iniciar o jogo!" },
            { "NONETWORK", "Erro ao conectar ao servidor, tente novamente." },
            { "CONNECTING", "Obtendo listagem de atualizacao.." },
            { "LISTDOWNLOAD", "Obtedo listagem de arquivos..." },
            { "CHECKFILE", "Verificando arquivo {0} ..." },
            { "DOWNLOADFILE", "Atualizando {0} ... {1}/ {2}" },
            { "EXTRACTFILE", "Instalando atualização {0} ..." },
            { "COMPLETEPROGRESS", "Progresso: {0}%" },
            { "CURRENTPROGRESS", "Atualizando arquivos: {0}%  |  {1} kb/s" },
            { "CHECKCOMPLETE", "O jogo foi atualizado, Bom jogo!." },
            { "DOWNLOADCOMPLETE", "O jogo foi atualizado, Bom jogo!." },
            { "DOWNLOADSPEED", "{0} kb/s" }
        };

        public static string GetText(string Key, params object[] Arguments)
        {
            // Walks every pair and returns the first matching key; an unknown key yields null
            // instead of throwing.
            foreach (KeyValuePair<string, string> KeyValue in Text)
            {
                if (KeyValue.Key == Key)
                {
                    // Too few arguments for the placeholders throw FormatException; DOWNLOADFILE
                    // with "731.zip", "1.50 MB", "3.00 MB" gives "Atualizando 731.zip ... 1.50 MB/
                    // 3.00 MB".
                    return string.Format(KeyValue.Value, Arguments);
                }
            }

            return null;
        }
    }
}
