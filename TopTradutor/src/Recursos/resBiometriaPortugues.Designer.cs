#pragma warning disable 1591

namespace TopTradutor.Recursos {
    using System;
    
    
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
    internal class resBiometriaPortugues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resBiometriaPortugues() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TopTradutor.Recursos.resBiometriaPortugues", typeof(resBiometriaPortugues).Assembly);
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
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Adiquirir Imagem!.
        /// </summary>
        internal static string A0001 {
            get {
                return ResourceManager.GetString("A0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Criar Template!.
        /// </summary>
        internal static string A0002 {
            get {
                return ResourceManager.GetString("A0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhuma Digital Cadastrada.
        /// </summary>
        internal static string A0003 {
            get {
                return ResourceManager.GetString("A0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Deletar Digital!.
        /// </summary>
        internal static string A0004 {
            get {
                return ResourceManager.GetString("A0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Digital Deletada com Sucesso!.
        /// </summary>
        internal static string A0005 {
            get {
                return ResourceManager.GetString("A0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Digital Gravada com Sucesso!.
        /// </summary>
        internal static string A0006 {
            get {
                return ResourceManager.GetString("A0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Gravar Biometria do Colaborador!.
        /// </summary>
        internal static string A0007 {
            get {
                return ResourceManager.GetString("A0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fundo Preto.
        /// </summary>
        internal static string A0008 {
            get {
                return ResourceManager.GetString("A0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fundo Branco.
        /// </summary>
        internal static string A0009 {
            get {
                return ResourceManager.GetString("A0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Resume Aplication.
        /// </summary>
        internal static string A0010 {
            get {
                return ResourceManager.GetString("A0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Insert Button.
        /// </summary>
        internal static string A0011 {
            get {
                return ResourceManager.GetString("A0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Push Button.
        /// </summary>
        internal static string A0012 {
            get {
                return ResourceManager.GetString("A0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Capturar No Servidor.
        /// </summary>
        internal static string A0013 {
            get {
                return ResourceManager.GetString("A0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comparar Com Servidor.
        /// </summary>
        internal static string A0014 {
            get {
                return ResourceManager.GetString("A0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Delete Biometria.
        /// </summary>
        internal static string A0015 {
            get {
                return ResourceManager.GetString("A0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nova Digital.
        /// </summary>
        internal static string A0016 {
            get {
                return ResourceManager.GetString("A0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Leitura Efetuada com Sucesso!.
        /// </summary>
        internal static string A0017 {
            get {
                return ResourceManager.GetString("A0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Efetuar Leitura Biometrica/.
        /// </summary>
        internal static string A0018 {
            get {
                return ResourceManager.GetString("A0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comparando...
        ///Resultado: .
        /// </summary>
        internal static string A0019 {
            get {
                return ResourceManager.GetString("A0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Comparar Biometria!.
        /// </summary>
        internal static string A0020 {
            get {
                return ResourceManager.GetString("A0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Efeutando Captura de Biometria do Servidor....
        /// </summary>
        internal static string A0021 {
            get {
                return ResourceManager.GetString("A0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Capturar Biometria do Cartao!.
        /// </summary>
        internal static string A0022 {
            get {
                return ResourceManager.GetString("A0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Select TOP 1 Cripto from Biometria Where Codigo = .
        /// </summary>
        internal static string A0023 {
            get {
                return ResourceManager.GetString("A0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erroooooo!.
        /// </summary>
        internal static string A0024 {
            get {
                return ResourceManager.GetString("A0024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Validar Template Retornado do Banco de Dados ao Comparar!.
        /// </summary>
        internal static string A0025 {
            get {
                return ResourceManager.GetString("A0025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciando Comparação...
        ///Comparando com a Digital:.
        /// </summary>
        internal static string A0026 {
            get {
                return ResourceManager.GetString("A0026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a INSERT INTO Biometria (Cripto,Situacao,Data) values .
        /// </summary>
        internal static string A0027 {
            get {
                return ResourceManager.GetString("A0027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cripto = ,.
        /// </summary>
        internal static string A0028 {
            get {
                return ResourceManager.GetString("A0028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Situacao=0,.
        /// </summary>
        internal static string A0029 {
            get {
                return ResourceManager.GetString("A0029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Data = GETDATE()WREHERE Codigo=.
        /// </summary>
        internal static string A0030 {
            get {
                return ResourceManager.GetString("A0030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Minutiae Type.
        /// </summary>
        internal static string A0031 {
            get {
                return ResourceManager.GetString("A0031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Minutiae Picture.
        /// </summary>
        internal static string A0032 {
            get {
                return ResourceManager.GetString("A0032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Access Denied.
        /// </summary>
        internal static string A0033 {
            get {
                return ResourceManager.GetString("A0033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a currentLicense no configurado.
        /// </summary>
        internal static string A0034 {
            get {
                return ResourceManager.GetString("A0034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a serialNo no configurado.
        /// </summary>
        internal static string A0035 {
            get {
                return ResourceManager.GetString("A0035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a profilenane no configurado.
        /// </summary>
        internal static string A0036 {
            get {
                return ResourceManager.GetString("A0036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a provider no configurado.
        /// </summary>
        internal static string A0037 {
            get {
                return ResourceManager.GetString("A0037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a algol no configurado.
        /// </summary>
        internal static string A0038 {
            get {
                return ResourceManager.GetString("A0038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a autOn no configurado.
        /// </summary>
        internal static string A0039 {
            get {
                return ResourceManager.GetString("A0039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a checkW no configurado.
        /// </summary>
        internal static string A0040 {
            get {
                return ResourceManager.GetString("A0040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a cutScar no configurado.
        /// </summary>
        internal static string A0041 {
            get {
                return ResourceManager.GetString("A0041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a filer no configurado.
        /// </summary>
        internal static string A0042 {
            get {
                return ResourceManager.GetString("A0042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a overLapA no configurado.
        /// </summary>
        internal static string A0043 {
            get {
                return ResourceManager.GetString("A0043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a pText no configurado.
        /// </summary>
        internal static string A0044 {
            get {
                return ResourceManager.GetString("A0044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a rotArc no configurado.
        /// </summary>
        internal static string A0045 {
            get {
                return ResourceManager.GetString("A0045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a sampleL no configurado.
        /// </summary>
        internal static string A0046 {
            get {
                return ResourceManager.GetString("A0046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a seaHTe no configurado.
        /// </summary>
        internal static string A0047 {
            get {
                return ResourceManager.GetString("A0047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a reset no configurado.
        /// </summary>
        internal static string A0048 {
            get {
                return ResourceManager.GetString("A0048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a WriteR no configurado.
        /// </summary>
        internal static string A0049 {
            get {
                return ResourceManager.GetString("A0049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a autCop no configurado.
        /// </summary>
        internal static string A0050 {
            get {
                return ResourceManager.GetString("A0050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a conaiter no configurado.
        /// </summary>
        internal static string A0051 {
            get {
                return ResourceManager.GetString("A0051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a streal no configurado.
        /// </summary>
        internal static string A0052 {
            get {
                return ResourceManager.GetString("A0052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a vedroCont no configurado.
        /// </summary>
        internal static string A0053 {
            get {
                return ResourceManager.GetString("A0053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a floatMin no configurado.
        /// </summary>
        internal static string A0054 {
            get {
                return ResourceManager.GetString("A0054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a imageStru no configurado.
        /// </summary>
        internal static string A0055 {
            get {
                return ResourceManager.GetString("A0055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a minutaCollision no configurado.
        /// </summary>
        internal static string A0056 {
            get {
                return ResourceManager.GetString("A0056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ContiNuosse no configurado.
        /// </summary>
        internal static string A0057 {
            get {
                return ResourceManager.GetString("A0057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a rorConti no configurado.
        /// </summary>
        internal static string A0058 {
            get {
                return ResourceManager.GetString("A0058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ptImRe no configurado.
        /// </summary>
        internal static string A0059 {
            get {
                return ResourceManager.GetString("A0059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a saveAimSize no configurado.
        /// </summary>
        internal static string A0060 {
            get {
                return ResourceManager.GetString("A0060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a LatentFinger no configurado.
        /// </summary>
        internal static string A0061 {
            get {
                return ResourceManager.GetString("A0061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a autolearn no configurado.
        /// </summary>
        internal static string A0062 {
            get {
                return ResourceManager.GetString("A0062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a qaAddress no configurado.
        /// </summary>
        internal static string A0063 {
            get {
                return ResourceManager.GetString("A0063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a extractMode no configurado.
        /// </summary>
        internal static string A0064 {
            get {
                return ResourceManager.GetString("A0064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a enrollMode no configurado.
        /// </summary>
        internal static string A0065 {
            get {
                return ResourceManager.GetString("A0065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FManagement no configurado.
        /// </summary>
        internal static string A0066 {
            get {
                return ResourceManager.GetString("A0066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a encryptionMode no configurado.
        /// </summary>
        internal static string A0067 {
            get {
                return ResourceManager.GetString("A0067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ImageFile no configurado.
        /// </summary>
        internal static string A0068 {
            get {
                return ResourceManager.GetString("A0068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FvIfICationWithAll no configurado.
        /// </summary>
        internal static string A0069 {
            get {
                return ResourceManager.GetString("A0069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a pictureBackgroundColor no configurado.
        /// </summary>
        internal static string A0070 {
            get {
                return ResourceManager.GetString("A0070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a securityLevel no configurado.
        /// </summary>
        internal static string A0071 {
            get {
                return ResourceManager.GetString("A0071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a minutiaRclassification no configurado.
        /// </summary>
        internal static string A0072 {
            get {
                return ResourceManager.GetString("A0072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a templeflpe no configurado.
        /// </summary>
        internal static string A0073 {
            get {
                return ResourceManager.GetString("A0073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a extractionTimeChideJut no configurado.
        /// </summary>
        internal static string A0074 {
            get {
                return ResourceManager.GetString("A0074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a maks no configurado.
        /// </summary>
        internal static string A0075 {
            get {
                return ResourceManager.GetString("A0075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a matchingTimeOnc no configurado.
        /// </summary>
        internal static string A0076 {
            get {
                return ResourceManager.GetString("A0076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a maksYmput no configurado.
        /// </summary>
        internal static string A0077 {
            get {
                return ResourceManager.GetString("A0077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a specifiedFVIL no configurado.
        /// </summary>
        internal static string A0078 {
            get {
                return ResourceManager.GetString("A0078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a decodeTimeOnc no configurado.
        /// </summary>
        internal static string A0079 {
            get {
                return ResourceManager.GetString("A0079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a verifyTimeOnc no configurado.
        /// </summary>
        internal static string A0080 {
            get {
                return ResourceManager.GetString("A0080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a encodeTimeOnc no configurado.
        /// </summary>
        internal static string A0081 {
            get {
                return ResourceManager.GetString("A0081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a identifyTimeOnc no configurado.
        /// </summary>
        internal static string A0082 {
            get {
                return ResourceManager.GetString("A0082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a unknown no configurado.
        /// </summary>
        internal static string A0083 {
            get {
                return ResourceManager.GetString("A0083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a wrongCondi no configurado.
        /// </summary>
        internal static string A0084 {
            get {
                return ResourceManager.GetString("A0084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a localHard no configurado.
        /// </summary>
        internal static string A0085 {
            get {
                return ResourceManager.GetString("A0085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a applicationSpecific no configurado.
        /// </summary>
        internal static string A0086 {
            get {
                return ResourceManager.GetString("A0086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a usb No Está no Configurado.
        /// </summary>
        internal static string A0087 {
            get {
                return ResourceManager.GetString("A0087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a dongle no Configurado.
        /// </summary>
        internal static string A0088 {
            get {
                return ResourceManager.GetString("A0088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Error al connectarse con el servidor?.
        /// </summary>
        internal static string A0089 {
            get {
                return ResourceManager.GetString("A0089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a SELECT BiometiaColaborador from Colaborador Where Codigo = .
        /// </summary>
        internal static string A0090 {
            get {
                return ResourceManager.GetString("A0090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a UPDATE Colaborador SET BiometiaColaborador .
        /// </summary>
        internal static string A0091 {
            get {
                return ResourceManager.GetString("A0091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a =(SELECT Cripto from Biometria Where Codigo = (SELECT Codigo from Biometria Where Codigo = (SELECT MAX(Codigo) from Biometria))) WHERE Codigo= .
        /// </summary>
        internal static string A0092 {
            get {
                return ResourceManager.GetString("A0092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a =(SELECT Cripto from Biometria Where Codigo = .
        /// </summary>
        internal static string A0093 {
            get {
                return ResourceManager.GetString("A0093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a  WHERE Codigo= .
        /// </summary>
        internal static string A0094 {
            get {
                return ResourceManager.GetString("A0094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Gravar no Banco de Dados ao Capturar No Servidor!.
        /// </summary>
        internal static string A0095 {
            get {
                return ResourceManager.GetString("A0095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Capturar Biometria do Cartão!.
        /// </summary>
        internal static string A0096 {
            get {
                return ResourceManager.GetString("A0096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Gravar Biometria do Colaborador!.
        /// </summary>
        internal static string A0097 {
            get {
                return ResourceManager.GetString("A0097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a .
        /// </summary>
        internal static string A0098 {
            get {
                return ResourceManager.GetString("A0098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Capturar Biometria do Cartão!.
        /// </summary>
        internal static string A0099 {
            get {
                return ResourceManager.GetString("A0099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a 
        ///SELECT TOP 1 Cripto from Biometria Where Codigo = .
        /// </summary>
        internal static string A0100 {
            get {
                return ResourceManager.GetString("A0100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciando Comparação...
        ///Comparando com a Digital:.
        /// </summary>
        internal static string A0101 {
            get {
                return ResourceManager.GetString("A0101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comparando...
        ///Resultado:.
        /// </summary>
        internal static string A0102 {
            get {
                return ResourceManager.GetString("A0102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Comparar Biometria do Cartão!.
        /// </summary>
        internal static string A0103 {
            get {
                return ResourceManager.GetString("A0103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao Capturar ID do Cartão!.
        /// </summary>
        internal static string A0104 {
            get {
                return ResourceManager.GetString("A0104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a SELECT TOP 1 Codigo from Colaborador Where BiometiaColaborador =.
        /// </summary>
        internal static string A0105 {
            get {
                return ResourceManager.GetString("A0105", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
