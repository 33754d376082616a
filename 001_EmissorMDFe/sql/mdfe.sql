-- Schema of the MDF-e issuer's own tables. Dates are INTEGER yyyymmdd, times INTEGER hhmmss.
-- mdfebd stays empty: the program seeds mdfestatus/mdfestasef and records its version on first start.

create table mdfe (
    idmdfe integer not null primary key,
    cnpj varchar(14),
    chaveacesso varchar(44),
    serie integer,
    numero integer,
    demi integer,
    hemi integer,
    modal smallint,
    tpemit smallint,
    tpemis smallint,
    ufini varchar(2),
    uffim varchar(2),
    qnfe integer,
    qcte integer,
    vcarga numeric(15,2),
    cunid smallint,
    qcarga numeric(15,4),
    indcanalverde smallint,
    idstatus integer,
    tptransp smallint,
    diniviagem integer,
    hiniviagem integer
);

create table mdfemuncarrega (
    idmdfe integer not null,
    cmuncarrega integer not null,
    xmuncarrega varchar(60),
    primary key (idmdfe, cmuncarrega)
);

create table mdfemundescarga (
    idmdfe integer not null,
    cmundescarga integer not null,
    xmundescarga varchar(60),
    primary key (idmdfe, cmundescarga)
);

create table mdfepercurso (
    idmdfe integer not null,
    ufper varchar(2) not null
);

create table mdferodo (
    idmdfe integer not null primary key,
    rntrc varchar(8)
);

create table mdfetracao (
    idmdfe integer not null,
    cint varchar(10),
    placa varchar(7),
    renavam varchar(11),
    tara integer,
    capkg integer,
    capm3 integer,
    tprod smallint,
    tpcar smallint,
    uf varchar(2),
    codagporto varchar(16)
);

create table mdfeprop (
    idmdfe integer not null primary key,
    cnpj_cpf varchar(14),
    rntrc varchar(8),
    xnome varchar(60),
    uf varchar(2),
    tpprop smallint,
    ie varchar(14)
);

create table mdfecondutor (
    idmdfe integer not null,
    cpf varchar(11) not null,
    primary key (idmdfe, cpf)
);

create table mdfecondutorcad (
    cpf varchar(11) not null primary key,
    xnome varchar(60)
);

create table mdfeciot (
    idmdfe integer not null,
    seq_ciot integer not null,
    ciot varchar(12),
    cpf_cnpj varchar(14),
    primary key (idmdfe, seq_ciot)
);

create table mdfevaleped (
    idmdfe integer not null,
    seq_nfe integer not null,
    cnpjforn varchar(14),
    cpf_cnpjpg varchar(14),
    ncompra varchar(20),
    vvaleped numeric(15,2),
    primary key (idmdfe, seq_nfe)
);

create table mdfecontratante (
    idmdfe integer not null,
    seq_contratante integer not null,
    xnome varchar(60),
    cpf_cnpj varchar(14),
    id_estrang varchar(20),
    primary key (idmdfe, seq_contratante)
);

create table mdfeveicreboque (
    idmdfe integer not null,
    seq_veicreboque integer not null,
    cint varchar(10),
    placa varchar(7),
    renavam varchar(11),
    tara integer,
    capkg integer,
    capm3 integer,
    cpf_cnpj varchar(14),
    xnome varchar(60),
    ie varchar(14),
    rntrc varchar(8),
    uf varchar(2),
    tpprop smallint,
    tpcar smallint,
    ufveic varchar(2),
    primary key (idmdfe, seq_veicreboque)
);

create table mdfeinfcpl (
    idmdfe integer not null primary key,
    mdfeinfcpl text
);

create table mdfeinfadfisco (
    idmdfe integer not null primary key,
    mdfeinfadfisco text
);

create table mdfeautxml (
    idmdfe integer not null,
    cpf_cnpj varchar(14) not null,
    primary key (idmdfe, cpf_cnpj)
);

create table mdfelacre (
    idmdfe integer not null,
    seq_lacre integer not null,
    nlacre varchar(20),
    primary key (idmdfe, seq_lacre)
);

create table mdfenfe (
    idmdfe integer not null,
    seq_nfe integer not null,
    cmundescarga integer,
    chnfe varchar(44),
    indreentrega smallint,
    demissao integer,
    cpf_cnpj_dest varchar(14),
    valor numeric(15,2),
    primary key (idmdfe, seq_nfe)
);

create table mdfeunidtranspnfe (
    idmdfe integer not null,
    seq_nfe integer not null,
    seq_unidtranspnfe integer not null,
    tpunidtransp smallint,
    idunidtransp varchar(20),
    qtdrat numeric(6,3),
    primary key (idmdfe, seq_nfe, seq_unidtranspnfe)
);

create table mdfelacunidtransp (
    idmdfe integer not null,
    seq_nfe integer not null,
    seq_unidtranspnfe integer not null,
    seq_lacunidtransp integer not null,
    nlacre varchar(20),
    primary key (idmdfe, seq_nfe, seq_unidtranspnfe, seq_lacunidtransp)
);

create table mdfeunidcarganfe (
    idmdfe integer not null,
    seq_nfe integer not null,
    seq_unidtranspnfe integer not null,
    seq_unidcarganfe integer not null,
    tpunidcarga smallint,
    idunidcarga varchar(20),
    qtdrat numeric(6,3),
    primary key (idmdfe, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe)
);

create table mdfelacunidcarganfe (
    idmdfe integer not null,
    seq_nfe integer not null,
    seq_unidtranspnfe integer not null,
    seq_unidcarganfe integer not null,
    seq_lacunidcarganfe integer not null,
    nlacre varchar(20),
    primary key (idmdfe, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe, seq_lacunidcarganfe)
);

create table mdfesegurocarga (
    idmdfe integer not null,
    seq_segurocarga integer not null,
    respseg smallint,
    cpf_cnpj varchar(14),
    xseg varchar(30),
    cnpj_seg varchar(14),
    napol varchar(20),
    primary key (idmdfe, seq_segurocarga)
);

create table mdfeaverbseg (
    idmdfe integer not null,
    seq_segurocarga integer not null,
    seq_averbseg integer not null,
    naver varchar(40),
    primary key (idmdfe, seq_segurocarga, seq_averbseg)
);

create table mdfeprodpre (
    idmdfe integer not null primary key,
    tpcarga varchar(2),
    xprod varchar(120),
    gtin varchar(14),
    ncm varchar(8),
    cep_carrega varchar(8),
    lat_carrega varchar(15),
    long_carrega varchar(15),
    cep_desc varchar(8),
    lat_desc varchar(15),
    long_desc varchar(15)
);

create table mdfepagfrete (
    idmdfe integer not null,
    seq_pagfrete integer not null,
    cpf_cnpj varchar(14),
    xnome varchar(60),
    id_estrang varchar(20),
    vcontrato numeric(15,2),
    tpforpag smallint,
    num_banco varchar(5),
    ag_banco varchar(10),
    cnpj_inst varchar(14),
    idevento integer
);

create table mdfeparcpag (
    idmdfe integer not null,
    seq_parcpag integer not null,
    seq_pagfrete integer,
    num_parc varchar(3),
    dt_vencimento integer,
    vparcpag numeric(15,2),
    idevento integer
);

create table mdfecomppag (
    idmdfe integer not null,
    seq_comppag integer not null,
    seq_pagfrete integer,
    tpcomp varchar(2),
    vcomp numeric(15,2),
    desc_outros varchar(60),
    idevento integer
);

create table mdfeparam (
    cnpj varchar(14) not null primary key,
    tpamb smallint not null,
    proxy varchar(200),
    porta integer not null,
    usuarioproxy varchar(100),
    senhaproxy varchar(200),
    webservice varchar(255),
    seriecertificado varchar(100),
    senhacert varchar(200)
);

create table mdfechave (
    idchave integer not null primary key,
    idmdfe integer
);

create table mdfebd (
    idbd integer not null primary key,
    datualizacao integer,
    hatualizacao integer
);

create table mdfestatus (
    idstatus integer not null primary key,
    descricao varchar(60)
);

create table mdfestasef (
    idstasef integer not null primary key,
    idstatus integer,
    descricao varchar(255)
);

create table mdfehistorico (
    idmdfe integer not null,
    idhistorico integer not null,
    idstatus integer,
    dhistorico integer,
    hhistorico integer,
    primary key (idmdfe, idhistorico)
);

create table mdfehistretorno (
    idmdfe integer not null,
    idhistorico integer not null,
    seq integer not null,
    paramcod varchar(20),
    paravalor varchar(1000),
    primary key (idmdfe, idhistorico, seq)
);

create table mdfeevento (
    idevento integer not null primary key,
    idstatus integer,
    idmdfe integer,
    tpevento integer,
    devento integer,
    hevento integer,
    nseqevento integer
);

create table mdfeevretorno (
    idevento integer not null,
    seq integer not null,
    paramcod varchar(20),
    paravalor varchar(1000),
    primary key (idevento, seq)
);

create table mdfexmlevento (
    idevento integer not null primary key,
    xmlmdfe text,
    xmlret text
);

create table mdfexml (
    idmdfe integer not null primary key,
    xmlmdfe text,
    xmlprot text
);

create table mdfeevcancelamento (
    idevento integer not null primary key,
    xjust varchar(255)
);

create table mdfeevencerramento (
    idevento integer not null primary key,
    cuf integer,
    cmun integer
);

create table mdfeevinccondutor (
    idevento integer not null primary key,
    xnome varchar(60),
    cpf varchar(11)
);

create table mdfeevpagto (
    idevento integer not null primary key,
    descevento varchar(60),
    nprot varchar(15),
    qtdviagens varchar(5),
    nroviagem varchar(5)
);
