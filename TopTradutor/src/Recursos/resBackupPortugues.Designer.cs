#pragma warning disable 1591

namespace TopTradutor.Recursos {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resBackupPortugues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resBackupPortugues() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TopTradutor.Recursos.resBackupPortugues", typeof(resBackupPortugues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que utilizam esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Backup Iniciado.
        /// </summary>
        internal static string A0001 {
            get {
                return ResourceManager.GetString("A0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Backup Finalizado.
        /// </summary>
        internal static string A0002 {
            get {
                return ResourceManager.GetString("A0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Error A0003!.
        /// </summary>
        internal static string A0003 {
            get {
                return ResourceManager.GetString("A0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Error A0004!.
        /// </summary>
        internal static string A0004 {
            get {
                return ResourceManager.GetString("A0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Restauraçao Iniciada.
        /// </summary>
        internal static string A0005 {
            get {
                return ResourceManager.GetString("A0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Restauraçao Finalizada.
        /// </summary>
        internal static string A00057 {
            get {
                return ResourceManager.GetString("A00057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Error A0005!.
        /// </summary>
        internal static string A0006 {
            get {
                return ResourceManager.GetString("A0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Error A0006!.
        /// </summary>
        internal static string A0007 {
            get {
                return ResourceManager.GetString("A0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Backup Enviado.
        /// </summary>
        internal static string A0008 {
            get {
                return ResourceManager.GetString("A0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Backup Recebido.
        /// </summary>
        internal static string A0009 {
            get {
                return ResourceManager.GetString("A0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0010.
        /// </summary>
        internal static string A0010 {
            get {
                return ResourceManager.GetString("A0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0011.
        /// </summary>
        internal static string A0011 {
            get {
                return ResourceManager.GetString("A0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0012.
        /// </summary>
        internal static string A0012 {
            get {
                return ResourceManager.GetString("A0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0013.
        /// </summary>
        internal static string A0013 {
            get {
                return ResourceManager.GetString("A0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0014.
        /// </summary>
        internal static string A0014 {
            get {
                return ResourceManager.GetString("A0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0015.
        /// </summary>
        internal static string A0015 {
            get {
                return ResourceManager.GetString("A0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0016.
        /// </summary>
        internal static string A0016 {
            get {
                return ResourceManager.GetString("A0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0017.
        /// </summary>
        internal static string A0017 {
            get {
                return ResourceManager.GetString("A0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0018.
        /// </summary>
        internal static string A0018 {
            get {
                return ResourceManager.GetString("A0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0019.
        /// </summary>
        internal static string A0019 {
            get {
                return ResourceManager.GetString("A0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0020.
        /// </summary>
        internal static string A0020 {
            get {
                return ResourceManager.GetString("A0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0021.
        /// </summary>
        internal static string A0021 {
            get {
                return ResourceManager.GetString("A0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0022.
        /// </summary>
        internal static string A0022 {
            get {
                return ResourceManager.GetString("A0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0023.
        /// </summary>
        internal static string A0023 {
            get {
                return ResourceManager.GetString("A0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0024.
        /// </summary>
        internal static string A0024 {
            get {
                return ResourceManager.GetString("A0024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0025.
        /// </summary>
        internal static string A0025 {
            get {
                return ResourceManager.GetString("A0025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0026.
        /// </summary>
        internal static string A0026 {
            get {
                return ResourceManager.GetString("A0026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0027.
        /// </summary>
        internal static string A0027 {
            get {
                return ResourceManager.GetString("A0027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0028.
        /// </summary>
        internal static string A0028 {
            get {
                return ResourceManager.GetString("A0028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0029.
        /// </summary>
        internal static string A0029 {
            get {
                return ResourceManager.GetString("A0029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0030.
        /// </summary>
        internal static string A0030 {
            get {
                return ResourceManager.GetString("A0030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0031.
        /// </summary>
        internal static string A0031 {
            get {
                return ResourceManager.GetString("A0031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0032.
        /// </summary>
        internal static string A0032 {
            get {
                return ResourceManager.GetString("A0032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0033.
        /// </summary>
        internal static string A0033 {
            get {
                return ResourceManager.GetString("A0033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0034.
        /// </summary>
        internal static string A0034 {
            get {
                return ResourceManager.GetString("A0034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0035.
        /// </summary>
        internal static string A0035 {
            get {
                return ResourceManager.GetString("A0035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0036.
        /// </summary>
        internal static string A0036 {
            get {
                return ResourceManager.GetString("A0036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0037.
        /// </summary>
        internal static string A0037 {
            get {
                return ResourceManager.GetString("A0037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0038.
        /// </summary>
        internal static string A0038 {
            get {
                return ResourceManager.GetString("A0038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0039.
        /// </summary>
        internal static string A0039 {
            get {
                return ResourceManager.GetString("A0039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0040.
        /// </summary>
        internal static string A0040 {
            get {
                return ResourceManager.GetString("A0040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0041.
        /// </summary>
        internal static string A0041 {
            get {
                return ResourceManager.GetString("A0041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0042.
        /// </summary>
        internal static string A0042 {
            get {
                return ResourceManager.GetString("A0042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0043.
        /// </summary>
        internal static string A0043 {
            get {
                return ResourceManager.GetString("A0043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0044.
        /// </summary>
        internal static string A0044 {
            get {
                return ResourceManager.GetString("A0044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0045.
        /// </summary>
        internal static string A0045 {
            get {
                return ResourceManager.GetString("A0045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0046.
        /// </summary>
        internal static string A0046 {
            get {
                return ResourceManager.GetString("A0046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0047.
        /// </summary>
        internal static string A0047 {
            get {
                return ResourceManager.GetString("A0047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0048.
        /// </summary>
        internal static string A0048 {
            get {
                return ResourceManager.GetString("A0048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0049.
        /// </summary>
        internal static string A0049 {
            get {
                return ResourceManager.GetString("A0049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0050.
        /// </summary>
        internal static string A0050 {
            get {
                return ResourceManager.GetString("A0050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0051.
        /// </summary>
        internal static string A0051 {
            get {
                return ResourceManager.GetString("A0051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0052.
        /// </summary>
        internal static string A0052 {
            get {
                return ResourceManager.GetString("A0052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0053.
        /// </summary>
        internal static string A0053 {
            get {
                return ResourceManager.GetString("A0053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0054.
        /// </summary>
        internal static string A0054 {
            get {
                return ResourceManager.GetString("A0054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0055.
        /// </summary>
        internal static string A0055 {
            get {
                return ResourceManager.GetString("A0055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0056.
        /// </summary>
        internal static string A0056 {
            get {
                return ResourceManager.GetString("A0056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A0057.
        /// </summary>
        internal static string A0057 {
            get {
                return ResourceManager.GetString("A0057", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
