CREATE TABLE marca (id_marca serial PRIMARY KEY, descripcion text);
CREATE TABLE tipo_emp (id_tipo_emp serial PRIMARY KEY, descripcion text);
CREATE TABLE modelo (id_modelo serial PRIMARY KEY, id_marca int, descripcion text, anio int, id_clase int, id_tipo_veh int);
CREATE TABLE cobertura (id_cobertura serial PRIMARY KEY, descripcion text, id_clase int, id_tipo_veh int, id_tipo_emp int, tasa numeric, prima_minima numeric);
CREATE TABLE parametro (cod_ramo int, id_parametro int, descripcion text, valor numeric, PRIMARY KEY (cod_ramo, id_parametro));
CREATE TABLE alcance_territorial (id_alcance_territorial serial PRIMARY KEY, descripcion text);
CREATE TABLE dedu_coaseguro (id_dedu_coaseguro serial PRIMARY KEY, id_alcance_territorial int,
    sn_dental boolean, sn_grupo_familiar boolean, deducible numeric, coaseguro numeric,
    suma_asegurada numeric, prima numeric);
CREATE TABLE plan_remesa (id_plan_remesa serial PRIMARY KEY, descripcion text, suma_asegurada numeric, prima numeric);
CREATE TABLE cotizacion (id_cotizacion serial PRIMARY KEY, cod_ramo int, fecha timestamp DEFAULT now(), nombre text,
    email text, suma_asegurada numeric, prima numeric, id_modelo int, id_tipo_emp int,
    valor_construccion numeric, valor_contenido numeric, id_dedu_coaseguro int, num_asegurados int,
    id_plan_remesa int, beneficiario text);
CREATE TABLE cotizacion_cobertura (id_cotizacion int, id_cobertura int, prima numeric, PRIMARY KEY (id_cotizacion, id_cobertura));
CREATE TABLE plantilla_correo (cod_plantilla text PRIMARY KEY, asunto text, cuerpo text);
CREATE TABLE email_valido (email text PRIMARY KEY);
CREATE TABLE error (id_error serial PRIMARY KEY, id_cotizacion int, error text, fecha timestamp DEFAULT now());
CREATE TABLE tabla (id_tabla serial PRIMARY KEY, nombre text UNIQUE, descripcion text, campo_id text, campo_descripcion text, campo_padre text);

INSERT INTO marca (descripcion) VALUES ('Toyota'), ('Honda'), ('Yamaha');
INSERT INTO tipo_emp (descripcion) VALUES ('Particular'), ('Empresa');
-- id_clase 1 automóviles, 2 motos; id_tipo_veh 1 sedán, 3 motocicleta
INSERT INTO modelo (id_marca, descripcion, anio, id_clase, id_tipo_veh) VALUES
    (1, 'Corolla', 2024, 1, 1), (2, 'Civic', 2024, 1, 1), (2, 'CB500', 2024, 2, 3), (3, 'YBR125', 2023, 2, 3);
INSERT INTO cobertura (descripcion, id_clase, id_tipo_veh, id_tipo_emp, tasa, prima_minima) VALUES
    ('Daños materiales', 1, 1, 1, 2.5, 150), ('Robo total', 1, 1, 1, 1.2, 80), ('Responsabilidad civil', 1, 1, 1, 0.5, 150),
    ('Daños materiales', 2, 3, 1, 3.0, 60), ('Robo total', 2, 3, 1, 2.0, 40);
INSERT INTO parametro VALUES (3, 1, 'Tasa de construcción %', 0.15), (3, 2, 'Tasa de contenido %', 0.25), (3, 3, 'Prima mínima', 50);
INSERT INTO alcance_territorial (descripcion) VALUES ('Nacional'), ('Internacional');
INSERT INTO dedu_coaseguro (id_alcance_territorial, sn_dental, sn_grupo_familiar, deducible, coaseguro, suma_asegurada, prima) VALUES
    (1, false, false, 500, 10, 50000, 120), (1, true, false, 500, 10, 50000, 150), (1, false, true, 1000, 20, 100000, 95),
    (2, false, false, 1000, 10, 250000, 300);
INSERT INTO plan_remesa (descripcion, suma_asegurada, prima) VALUES ('Plan básico', 10000, 12.5), ('Plan plus', 25000, 28);
INSERT INTO plantilla_correo VALUES ('COTIZACION', 'Su cotización SYDENOR', 'Estimado(a) {nombre}: le enviamos su cotización número {id_cotizacion}.');
INSERT INTO tabla (nombre, descripcion, campo_id, campo_descripcion, campo_padre) VALUES
    ('marca', 'Marcas', 'id_marca', 'descripcion', NULL), ('modelo', 'Modelos', 'id_modelo', 'descripcion', 'id_marca'),
    ('tipo_emp', 'Tipos de emp', 'id_tipo_emp', 'descripcion', NULL), ('cobertura', 'Coberturas', 'id_cobertura', 'descripcion', NULL),
    ('alcance_territorial', 'Alcances territoriales', 'id_alcance_territorial', 'descripcion', NULL),
    ('dedu_coaseguro', 'Deducibles y coaseguros', 'id_dedu_coaseguro', 'deducible', 'id_alcance_territorial'),
    ('plan_remesa', 'Planes de remesa', 'id_plan_remesa', 'descripcion', NULL), ('parametro', 'Parámetros', 'id_parametro', 'descripcion', 'cod_ramo');
