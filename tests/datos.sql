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
