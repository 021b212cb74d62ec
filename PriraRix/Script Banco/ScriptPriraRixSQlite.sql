CREATE TABLE Configuracao (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    Versao VARCHAR(11) NOT NULL,
    QtdTemplatesBio INT NULL
)
GO
CREATE TABLE Empresas (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    RazaoSocial VARCHAR(60) NOT NULL,
    Cnpj VARCHAR(18) NULL,
    Endereco VARCHAR(50) NULL,
    Complemento VARCHAR(30) NULL,
    Bairro VARCHAR(30) NULL,
    Cep VARCHAR(9) NULL,
    Cidade VARCHAR(30) NULL,
    Uf VARCHAR(2) NULL,
    Telefone VARCHAR(14) NULL,
    Fax VARCHAR(14) NULL,
    Email VARCHAR(50) NULL,
    Obs VARCHAR(255) NULL,
    Foto BLOB NULL
)
GO
CREATE TABLE PerfilPessoas (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    Descricao VARCHAR(30) NOT NULL
)
GO
CREATE TABLE Pessoas (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome VARCHAR(60) NOT NULL,
    NomeDisplay VARCHAR(12) NULL,
    Cartao VARCHAR(16) NULL,
    Matricula VARCHAR(16) NULL,
    CodigoPermissaoAcesso INT NOT NULL,
    CodigoPerfil INT NOT NULL,
    CodigoEmpresa INT NOT NULL,
    DataNascimento VARCHAR(14) NULL,
    Endereco VARCHAR(50) NULL,
    Bairro VARCHAR(30) NULL,
    Cep VARCHAR(9) NULL,
    Cidade VARCHAR(30) NULL,
    Uf VARCHAR(2) NULL,
    Telefone VARCHAR(11) NULL,
    Celular VARCHAR(11) NULL,
    Rg VARCHAR(20) NULL,
    CPF VARCHAR(11) NULL,
    Email VARCHAR(50) NULL,
    QtdCredito INT NOT NULL DEFAULT 0,
    DataInicio VARCHAR(14) NULL,
    DataFim VARCHAR(14) NULL,
    ControlaEntradasDia BIT NOT NULL DEFAULT 0,
    QtdEntradasDia INT NOT NULL DEFAULT 0,
    PessoaSemBio BIT NOT NULL DEFAULT 0,
    Foto BLOB NULL,
    CONSTRAINT Fk_Pessoas_PerfilPessoas FOREIGN KEY (CodigoPerfil) REFERENCES PerfilPessoas (Codigo),
    CONSTRAINT Fk_Pessoas_Empresas FOREIGN KEY (CodigoEmpresa) REFERENCES Empresas (Codigo)
)
GO
CREATE TABLE Inners (
    Numero INT NOT NULL PRIMARY KEY,
    Descricao VARCHAR(30) NOT NULL,
    Ativo BIT NOT NULL DEFAULT 0,
    Qtddigcartao INT NOT NULL DEFAULT 0,
    Leitor1 INT NOT NULL DEFAULT 0,
    Biometrico BIT NOT NULL DEFAULT 0,
    TipoBiometria INT NOT NULL DEFAULT 1,
    ConfirmacaoBio BIT NOT NULL DEFAULT 0,
    ControlaEntradas BIT NOT NULL DEFAULT 0,
    Habilitateclado BIT NOT NULL DEFAULT 0,
    Acionamento1 INT NOT NULL DEFAULT 0,
    Tempoacionamento INT NOT NULL DEFAULT 0,
    Sentido INT NOT NULL DEFAULT 0,
    Permitecadastramento BIT NOT NULL DEFAULT 0,
    Cartaomaster VARCHAR(14) NULL,
    Apresentacaolinha1 VARCHAR(16) NULL,
    Apresentacaolinha2 VARCHAR(16) NULL,
    Apresentacaodatahora BIT NOT NULL DEFAULT 0,
    Apresentacaodiasemana BIT NOT NULL DEFAULT 0,
    LiberadoLinha1 VARCHAR(16) NULL,
    LiberadoLinha2 VARCHAR(16) NULL,
    LiberadoCartaoNome BIT NOT NULL DEFAULT 0,
    BloqueadoLinha1 VARCHAR(16) NULL,
    BloqueadoLinha2 VARCHAR(16) NULL,
    BloqueadoMostrarMotivo BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE Marcacoes (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoPessoa INT NOT NULL,
    Inners INT NOT NULL,
    Origem INT NOT NULL,
    Complemento INT NOT NULL,
    Cartao VARCHAR(20) NULL,
    DataHora VARCHAR(12) NOT NULL,
    Original INT NULL
)
GO
CREATE TABLE GrupoPermissoes (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    Descricao VARCHAR(30) NOT NULL,
    EmpresaConsulta BIT NOT NULL DEFAULT 0,
    EmpresaEdita BIT NOT NULL DEFAULT 0,
    PessoaConsulta BIT NOT NULL DEFAULT 0,
    PessoaEdita BIT NOT NULL DEFAULT 0,
    PessoaExclui BIT NOT NULL DEFAULT 0,
    PessoaInclui BIT NOT NULL DEFAULT 0,
    PessoaExporta BIT NOT NULL DEFAULT 0,
    PessoaImporta BIT NOT NULL DEFAULT 0,
    PessoaPermissaoExcluirComBilhete BIT NOT NULL DEFAULT 0,
    PessoaCadastrarDigitais BIT NOT NULL DEFAULT 0,
    PerfilPessoasConsulta BIT NOT NULL DEFAULT 0,
    PerfilPessoasEdita BIT NOT NULL DEFAULT 0,
    PerfilPessoasExclui BIT NOT NULL DEFAULT 0,
    PerfilPessoasInclui BIT NOT NULL DEFAULT 0,
    PagamentosPessoasIncluir BIT NOT NULL DEFAULT 0,
    PagamentosPessoasAlterar BIT NOT NULL DEFAULT 0,
    PagamentosPessoasExcluir BIT NOT NULL DEFAULT 0,
    PagamentosPessoasConsultar BIT NOT NULL DEFAULT 0,
    HorariosConsulta BIT NOT NULL DEFAULT 0,
    HorariosEdita BIT NOT NULL DEFAULT 0,
    HorariosInclui BIT NOT NULL DEFAULT 0,
    HorariosExclui BIT NOT NULL DEFAULT 0,
    GrupoPermissoesConsulta BIT NOT NULL DEFAULT 0,
    GrupoPermissoesEdita BIT NOT NULL DEFAULT 0,
    GrupoPermissoesExclui BIT NOT NULL DEFAULT 0,
    GrupoPermissoesInclui BIT NOT NULL DEFAULT 0,
    OperadorConsulta BIT NOT NULL DEFAULT 0,
    OperadorEdita BIT NOT NULL DEFAULT 0,
    OperadorExclui BIT NOT NULL DEFAULT 0,
    OperadorInclui BIT NOT NULL DEFAULT 0,
    EquipamentoConsulta BIT NOT NULL DEFAULT 0,
    EquipamentoEdita BIT NOT NULL DEFAULT 0,
    EquipamentoExclui BIT NOT NULL DEFAULT 0,
    EquipamentoIncluir BIT NOT NULL DEFAULT 0,
    EquipamentoConfiguracao BIT NOT NULL DEFAULT 0,
    MonitoramentoConsulta BIT NOT NULL DEFAULT 0,
    RelatorioHorarios BIT NOT NULL DEFAULT 0,
    RelatorioPessoasHorarios BIT NOT NULL DEFAULT 0,
    RelatorioMarcacoes BIT NOT NULL DEFAULT 0,
    RelatorioListadePresenca BIT NOT NULL DEFAULT 0,
    RelatorioHistoricoCredito BIT NOT NULL DEFAULT 0,
    RelatorioPagamentos BIT NOT NULL DEFAULT 0,
    Biometria BIT NOT NULL DEFAULT 0,
    CriaBackup BIT NOT NULL DEFAULT 0,
    RestauraBackup BIT NOT NULL DEFAULT 0,
    Conexao BIT NOT NULL DEFAULT 0,
    Migrador BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE Operador (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoGrupo INT NOT NULL,
    Usuario VARCHAR(30) NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    CONSTRAINT Fk_Grupo_Operador FOREIGN KEY (CodigoGrupo) REFERENCES GrupoPermissoes (Codigo)
)
GO
CREATE TABLE HistoricoCredito (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoPessoa INT NOT NULL,
    CodigoOperador INT NOT NULL,
    Cartao VARCHAR(20) NULL,
    Quantidade INT NOT NULL,
    TipoEntrada VARCHAR(20) NOT NULL,
    Data VARCHAR(14) NOT NULL
)
GO
CREATE TABLE PagamentosPessoas (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoPessoa INT NOT NULL,
    Valor DECIMAL(9,2) NOT NULL,
    DataHora VARCHAR(12) NOT NULL,
    Observacao VARCHAR(255) NULL,
    CONSTRAINT Fk_PagamentosPessoas FOREIGN KEY (CodigoPessoa) REFERENCES Pessoas (Codigo)
)
GO
CREATE TABLE Horarios (
    Codigo INT NOT NULL PRIMARY KEY,
    Descricao VARCHAR(30) NULL
)
GO
CREATE TABLE Faixas (
    CodHorario INT NOT NULL,
    DiaSemana INT NOT NULL,
    Faixa INT NOT NULL,
    Horario VARCHAR(5) NULL,
    CONSTRAINT pk_Faixas PRIMARY KEY (CodHorario, DiaSemana, Faixa),
    CONSTRAINT Fk_Faixas_Horarios FOREIGN KEY (CodHorario) REFERENCES Horarios (Codigo)
)
GO
CREATE TABLE HorariosPessoasInners (
    CodigoHorario INT NOT NULL,
    CodigoPessoa INT NOT NULL,
    CodigoInner INT NOT NULL,
    CONSTRAINT pk_horariosPessoasInners PRIMARY KEY (CodigoHorario, CodigoPessoa, CodigoInner),
    CONSTRAINT Fk_HorariosPessoasInners_Horarios FOREIGN KEY (CodigoHorario) REFERENCES Horarios (Codigo),
    CONSTRAINT Fk_HorariosPessoasInners_Pessoas FOREIGN KEY (CodigoPessoa) REFERENCES Pessoas (Codigo)
)
GO
CREATE TABLE PessoasDigitais (
    Codigo INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoPessoa INT NOT NULL,
    Template1 VARCHAR(1040) NULL,
    Template2 VARCHAR(1040) NULL,
    TipoBio INT NOT NULL DEFAULT 0,
    CONSTRAINT Fk_PessoasDigitais_Pessoas FOREIGN KEY (CodigoPessoa) REFERENCES Pessoas (Codigo)
)
GO
CREATE TABLE PessoasInnerOn (
    NumeroInner INT NOT NULL,
    Cartao VARCHAR(20) NOT NULL
)
GO
INSERT INTO Configuracao (Versao, QtdTemplatesBio) VALUES ('4.1.0', 2)
GO
INSERT INTO Empresas (RazaoSocial, Cnpj, Endereco, Complemento, Bairro, Cep, Cidade, Uf, Telefone, Fax, Email, Obs) VALUES ('Minha Empresa', '', '', '', '', '', '', '', '', '', '', '')
GO
INSERT INTO PerfilPessoas (Codigo, Descricao) VALUES (3, 'Aluno')
GO
INSERT INTO Horarios (Codigo, Descricao) VALUES (1, 'Livre')
GO
INSERT INTO Faixas (CodHorario, DiaSemana, Faixa, Horario) VALUES
    (1, 0, 1, '0000'), (1, 0, 2, '2359'), (1, 0, 3, ''), (1, 0, 4, ''),
    (1, 1, 1, '0000'), (1, 1, 2, '2359'), (1, 1, 3, ''), (1, 1, 4, ''),
    (1, 2, 1, '0000'), (1, 2, 2, '2359'), (1, 2, 3, ''), (1, 2, 4, ''),
    (1, 3, 1, '0000'), (1, 3, 2, '2359'), (1, 3, 3, ''), (1, 3, 4, ''),
    (1, 4, 1, '0000'), (1, 4, 2, '2359'), (1, 4, 3, ''), (1, 4, 4, ''),
    (1, 5, 1, '0000'), (1, 5, 2, '2359'), (1, 5, 3, ''), (1, 5, 4, ''),
    (1, 6, 1, '0000'), (1, 6, 2, '2359'), (1, 6, 3, ''), (1, 6, 4, '')
GO
INSERT INTO GrupoPermissoes (Codigo, Descricao,
    EmpresaConsulta, EmpresaEdita,
    PessoaConsulta, PessoaEdita, PessoaExclui, PessoaInclui, PessoaExporta, PessoaImporta,
    PessoaPermissaoExcluirComBilhete, PessoaCadastrarDigitais,
    PerfilPessoasConsulta, PerfilPessoasEdita, PerfilPessoasExclui, PerfilPessoasInclui,
    PagamentosPessoasIncluir, PagamentosPessoasAlterar, PagamentosPessoasExcluir, PagamentosPessoasConsultar,
    HorariosConsulta, HorariosEdita, HorariosInclui, HorariosExclui,
    GrupoPermissoesConsulta, GrupoPermissoesEdita, GrupoPermissoesExclui, GrupoPermissoesInclui,
    OperadorConsulta, OperadorEdita, OperadorExclui, OperadorInclui,
    EquipamentoConsulta, EquipamentoEdita, EquipamentoExclui, EquipamentoIncluir, EquipamentoConfiguracao,
    MonitoramentoConsulta,
    RelatorioHorarios, RelatorioPessoasHorarios, RelatorioMarcacoes, RelatorioListadePresenca,
    RelatorioHistoricoCredito, RelatorioPagamentos,
    Biometria, CriaBackup, RestauraBackup, Conexao, Migrador)
VALUES (1, 'Administrador',
    1, 1,
    1, 1, 1, 1, 1, 1,
    1, 1,
    1, 1, 1, 1,
    1, 1, 1, 1,
    1, 1, 1, 1,
    1, 1, 1, 1,
    1, 1, 1, 1,
    1, 1, 1, 1, 1,
    1,
    1, 1, 1, 1,
    1, 1,
    1, 1, 1, 1, 1)
GO
INSERT INTO Operador (Codigo, CodigoGrupo, Usuario, Senha) VALUES (1, 1, 'admin', 'admin')
GO
