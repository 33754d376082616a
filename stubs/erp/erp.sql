-- Stand-in for the ERP's Informix database: the ERP tables the plug-in MDFe.Cyrinia.dll reads
-- (issuers, addresses, municipalities, series, invoices), with sample rows. Loaded after
-- 001_EmissorMDFe/sql/mdfe.sql into the same database by cria_banco.sh.

set datestyle to 'ISO, DMY';

-- Informix compares a character column with an unquoted number by converting the text to a
-- number (cofilial.cgccpf = 12345678000195). PostgreSQL needs an operator for that pair. Its left
-- side is text, so a comparison with a quoted literal still resolves to text = text.
create function cgccpf_igual_numero(text, bigint) returns boolean
    language sql immutable strict as 'select $1::numeric = $2';
create operator = (leftarg = text, rightarg = bigint, function = cgccpf_igual_numero);

create table cicidade (
    cidade integer not null primary key,
    nomecidade varchar(60) not null,
    ufederacao varchar(2) not null
);

create table cicidect (
    cidade integer not null primary key,
    codigoibge integer not null,
    nomecidadeect varchar(60) not null
);

create table cipessoa (
    cgccpf varchar(15) not null,
    tppessoa varchar(1) not null,
    nomepessoa varchar(60) not null,
    inscestadual varchar(20) not null,
    primary key (cgccpf, tppessoa)
);

create table cofilial (
    filial integer not null primary key,
    cgccpf varchar(15) not null,
    tppessoa varchar(1) not null,
    apelido varchar(40) not null
);

create table ciendere (
    nro_endere integer not null primary key,
    cgccpf varchar(15) not null,
    tppessoa varchar(1) not null,
    principal varchar(1) not null,
    endereco varchar(60) not null,
    complemento varchar(60) not null,
    bairro varchar(60) not null,
    cidade integer not null,
    cep varchar(8) not null,
    fone varchar(20) not null,
    endeletronic varchar(60) not null
);

create table cnnfnume (
    filial integer not null,
    impressora integer not null,
    serienota_m varchar(3) not null,
    ultnota_m integer not null,
    primary key (filial, impressora)
);

-- dtnota is a DATE: the dd/mm/yyyy filters compare as dates (datestyle DMY) and the driver
-- hands it to GetString as 'yyyy-mm-dd'.
create table cnnfcapa (
    id_nfcapa integer not null primary key,
    cgccpf varchar(15) not null,
    serienf varchar(3) not null,
    nronota integer not null,
    dtnota date not null,
    hrnota varchar(5) not null,
    nro_endere integer not null,
    totnfiscal numeric(15,2) not null,
    cancelada varchar(1) not null
);

create table nfestatus (
    id_nfcapa integer not null,
    sequencia integer not null,
    chave_nfe varchar(44) not null,
    primary key (id_nfcapa, sequencia)
);

insert into cicidade (cidade, nomecidade, ufederacao) values
    (1, 'PORTO ALEGRE', 'RS'),
    (2, 'CAXIAS DO SUL', 'RS'),
    (3, 'PELOTAS', 'RS'),
    (4, 'SANTA MARIA', 'RS'),
    (5, 'FLORIANOPOLIS', 'SC'),
    (6, 'JOINVILLE', 'SC'),
    (7, 'BLUMENAU', 'SC'),
    (8, 'CHAPECO', 'SC');

insert into cicidect (cidade, codigoibge, nomecidadeect) values
    (1, 4314902, 'Porto Alegre'),
    (2, 4305108, 'Caxias do Sul'),
    (3, 4314407, 'Pelotas'),
    (4, 4316907, 'Santa Maria'),
    (5, 4205407, 'Florianópolis'),
    (6, 4209102, 'Joinville'),
    (7, 4202404, 'Blumenau'),
    (8, 4204202, 'Chapecó');

-- Issuers (the ERP's branches) and the invoices' recipients.
insert into cipessoa (cgccpf, tppessoa, nomepessoa, inscestadual) values
    ('12345678000195', 'J', 'TRANSPORTES GAUCHOS LTDA', '0961234567'),
    ('98765432000198', 'J', 'COMERCIAL CATARINENSE S.A.', '254123456'),
    ('45612378000184', 'J', 'TRANSPORTADORA SERRANA LTDA', '0297654321'),
    ('11222333000181', 'J', 'DISTRIBUIDORA LITORAL LTDA', '0241112223'),
    ('55666777000181', 'J', 'MERCADO BOM PRECO LTDA', '255666777'),
    ('12345678909', 'F', 'JOAO DA SILVA', 'ISENTO');

insert into cofilial (filial, cgccpf, tppessoa, apelido) values
    (1, '12345678000195', 'J', 'Transgaúcho'),
    (2, '98765432000198', 'J', 'Catarinense'),
    (3, '45612378000184', 'J', 'Serrana');

insert into ciendere (nro_endere, cgccpf, tppessoa, principal, endereco, complemento, bairro, cidade, cep, fone, endeletronic) values
    (1, '12345678000195', 'J', 'S', 'AV. DOS ESTADOS, 1500', 'PAVILHÃO 2', 'ANCHIETA', 1, '90200001', '5133334444', 'fiscal@transgaucho.com.br'),
    (2, '98765432000198', 'J', 'S', 'RUA XV DE NOVEMBRO, 800', '', 'CENTRO', 6, '89201600', '4734335566', 'nfe@catarinense.com.br'),
    (3, '45612378000184', 'J', 'S', 'RUA SINIMBU, 2100', 'SALA 4', 'LOURDES', 2, '95020002', '5432217788', 'mdfe@serrana.com.br'),
    (4, '12345678000195', 'J', 'N', 'RUA DA PRAIA, 10', '', 'CENTRO HISTÓRICO', 1, '90010000', '5133330000', 'deposito@transgaucho.com.br'),
    (10, '11222333000181', 'J', 'S', 'AV. BEIRA MAR NORTE, 300', '', 'CENTRO', 5, '88015700', '4832221100', 'compras@litoral.com.br'),
    (11, '55666777000181', 'J', 'S', 'RUA SETE DE SETEMBRO, 45', '', 'CENTRO', 7, '89010200', '4733224455', 'contato@bompreco.com.br'),
    (12, '12345678909', 'F', 'S', 'RUA GENERAL OSÓRIO, 77', 'APTO 301', 'CENTRO', 3, '96020000', '53999887766', 'joao.silva@email.com.br'),
    (13, '11222333000181', 'J', 'N', 'RODOVIA SC-401, KM 5', 'GALPÃO 1', 'SACO GRANDE', 5, '88032005', '4832221101', 'logistica@litoral.com.br');

-- MDF-e series by branch; the plug-in takes the first row by impressora.
insert into cnnfnume (filial, impressora, serienota_m, ultnota_m) values
    (1, 1, '1', 0),
    (1, 2, '5', 0),
    (2, 1, '2', 0),
    (3, 1, '1', 0);

insert into cnnfcapa (id_nfcapa, cgccpf, serienf, nronota, dtnota, hrnota, nro_endere, totnfiscal, cancelada) values
    (1, '12345678000195', '1', 101, '04/03/2024', '08:15', 10, 1520.40, 'N'),
    (2, '12345678000195', '1', 102, '04/03/2024', '14:30', 11, 980.00, 'N'),
    (3, '12345678000195', '1', 103, '05/03/2024', '09:00', 10, 310.75, 'S'),
    (4, '12345678000195', '1', 104, '06/03/2024', '10:45', 12, 12500.00, 'N'),
    (5, '12345678000195', '1', 105, '07/03/2024', '16:20', 11, 45.90, 'N'),
    (6, '12345678000195', '1', 106, '08/03/2024', '11:05', 12, 2750.33, 'N'),
    (7, '98765432000198', '2', 5001, '05/03/2024', '07:50', 13, 8800.00, 'N'),
    (8, '98765432000198', '2', 5002, '06/03/2024', '13:10', 10, 1234.56, 'N'),
    (9, '98765432000198', '2', 5003, '08/03/2024', '17:40', 13, 640.10, 'N'),
    (10, '45612378000184', '1', 21, '07/03/2024', '10:00', 12, 3999.99, 'N');

insert into nfestatus (id_nfcapa, sequencia, chave_nfe) values
    (1, 1, '43240312345678000195550010000001011100007079'),
    (2, 1, '43240312345678000195550010000001021100007149'),
    (3, 1, '43240312345678000195550010000001031100007219'),
    (4, 1, '43240312345678000195550010000001041100007283'),
    (4, 2, '43240312345678000195550010000001041100007283'),
    (5, 1, '43240312345678000195550010000001051100007353'),
    (6, 1, '43240312345678000195550010000001061100007423'),
    (7, 1, '42240398765432000198550020000050011100350070'),
    (8, 1, '42240398765432000198550020000050021100350140'),
    (9, 1, '42240398765432000198550020000050031100350210'),
    (10, 1, '43240345612378000184550010000000211100001474');
