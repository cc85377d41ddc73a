-- Test data, loaded after db/schema.sql. Ids are md5 hashes of short names.

INSERT INTO TIPODISENOMUESTRAL VALUES
    ('MAS', 'Muestreo aleatorio simple'),
    ('ETAPAS', 'Muestreo en dos etapas');
INSERT INTO OBJETIVOINVENTARIO VALUES ('MANEJO', 'Plan de manejo forestal');
INSERT INTO GRUPOCOMERCIAL VALUES ('MAD', 'Maderable'), ('NOM', 'No maderable');
INSERT INTO ESPECIE VALUES
    (md5('cedro')::uuid, 'Cedro', 'Cedrela odorata', 'NT', 'MAD'),
    (md5('guarumo')::uuid, 'Guarumo', 'Cecropia, peltata', 'TL', 'NOM'),
    (md5('caoba')::uuid, 'Caoba', 'Swietenia macrophylla', 'NT', 'MAD');

-- Bosque Norte: Cedro in both forms, Guarumo in the first, Caoba with no tree;
-- Parcela Sur is one of its stages.
INSERT INTO PROYECTO (NROPROY, LUGAR, DESCRIPCION, FECHA, NOMTIPODISEMUEST, NOMBRETIPOINV, TAMANO, CONFIANZA) VALUES
    (md5('norte')::uuid, 'Darién', 'Bosque Norte', '2014-03-01', 'MAS', 'MANEJO', 0.5, 95),
    (md5('sur')::uuid, 'Darién', 'Parcela Sur', '2014-03-02', 'MAS', 'MANEJO', 0.5, 95);
INSERT INTO PROYECTO_ESPECIE VALUES
    (md5('norte')::uuid, md5('cedro')::uuid),
    (md5('norte')::uuid, md5('guarumo')::uuid),
    (md5('norte')::uuid, md5('caoba')::uuid),
    (md5('sur')::uuid, md5('cedro')::uuid);
INSERT INTO PROYECTOSPORETAPA VALUES (md5('norte')::uuid, md5('sur')::uuid);
INSERT INTO FORMULARIO VALUES (1, md5('norte')::uuid), (2, md5('norte')::uuid), (3, md5('sur')::uuid);
INSERT INTO LINEAINVENTARIO (NROFORMULARIO, CODESP, AREABASAL, VOLCOM, VOLTOT) VALUES
    (1, md5('cedro')::uuid, 0.5, 2, 3),
    (1, md5('cedro')::uuid, 0.25, 1, 2),
    (1, md5('guarumo')::uuid, 0.25, 1, 1),
    (2, md5('cedro')::uuid, 1.0, 4, 5),
    (3, md5('cedro')::uuid, 0.75, 3, 4);

-- Formulas over the variables: one linear, one not.
INSERT INTO FORMULA (EXPRESION) VALUES ('2 * DAP + 1'), ('Pow(H, 2) / 4');

-- Etapas contains E1, E2 and E3 as its stages, each of two forms; Estratificado contains the
-- same stages and has one stratum. Densidad per form: 2 4 | 3 3 | 1 5; Area basal: 1 1.5 | 2 1.5 | 1 1.
INSERT INTO PROYECTO VALUES
    (md5('etapas')::uuid, 'Chiriquí', 'Etapas', '2015-06-01', 'ETAPAS', 'MANEJO', 10, 4, 0.5, 100, 2, 0.02, 95),
    (md5('estratos')::uuid, 'Chiriquí', 'Estratificado', '2015-06-01', 'ETAPAS', 'MANEJO', 10, 4, 0.5, 100, 2, 0.02, 95),
    (md5('e1')::uuid, 'Chiriquí', 'E1', '2015-06-02', 'MAS', 'MANEJO', 2, 2, 0.5, 1, 1, 1, 95),
    (md5('e2')::uuid, 'Chiriquí', 'E2', '2015-06-03', 'MAS', 'MANEJO', 2, 2, 0.5, 1, 1, 1, 95),
    (md5('e3')::uuid, 'Chiriquí', 'E3', '2015-06-04', 'MAS', 'MANEJO', 2, 2, 0.5, 1, 1, 1, 95);
INSERT INTO PROYECTOSPORETAPA
    SELECT md5(p)::uuid, md5(e)::uuid FROM unnest(ARRAY['etapas', 'estratos']) p, unnest(ARRAY['e1', 'e2', 'e3']) e;
INSERT INTO LISTADODEESTRATOS VALUES (md5('estratos')::uuid, 1);
INSERT INTO FORMULARIO VALUES
    (11, md5('e1')::uuid), (12, md5('e1')::uuid), (13, md5('e2')::uuid),
    (14, md5('e2')::uuid), (15, md5('e3')::uuid), (16, md5('e3')::uuid);
INSERT INTO LINEAINVENTARIO (NROFORMULARIO, CODESP, AREABASAL, VOLCOM, VOLTOT)
    SELECT f, md5('cedro')::uuid, ab, ab * 4, ab * 6 FROM (VALUES
        (11, 0.5), (11, 0.5), (12, 0.25), (12, 0.25), (12, 0.5), (12, 0.5),
        (13, 0.5), (13, 0.5), (13, 1.0), (14, 0.5), (14, 0.5), (14, 0.5),
        (15, 1.0), (16, 0.2), (16, 0.2), (16, 0.2), (16, 0.2), (16, 0.2)) AS l (f, ab);
