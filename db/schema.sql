CREATE TABLE IF NOT EXISTS informe_tecnico (id_informe_tecnico INT AUTO_INCREMENT PRIMARY KEY,
  id_solicitud_mantenimiento INT, fecha DATETIME, contenido TEXT, responsable TEXT, observacion TEXT);
CREATE TABLE IF NOT EXISTS equipo (id_equipo INT PRIMARY KEY, id_tipo_equipo INT);
INSERT IGNORE INTO equipo VALUES (1, 1), (2, 1), (3, 2);
CREATE TABLE IF NOT EXISTS repuesto_pieza (id_repuesto_pieza INT AUTO_INCREMENT PRIMARY KEY, id_equipo INT,
  numero_serie TEXT, marca_repuesto TEXT, modelo_repuesto TEXT, cantidad INT, observaciones TEXT);
DELIMITER //
CREATE OR REPLACE PROCEDURE sp_ConsultarInforme_Tecnico(id_informe_tecnico INT, FechaInicio DATETIME, FechaFin DATETIME)
SELECT * FROM informe_tecnico t
WHERE t.fecha BETWEEN FechaInicio AND FechaFin
  AND (id_informe_tecnico = 0 OR t.id_informe_tecnico = id_informe_tecnico)//
CREATE OR REPLACE PROCEDURE sp_RegistrarInforme_Tecnico(id_informe_tecnico INT, id_solicitud_mantenimiento INT,
  fecha DATETIME, contenido TEXT, responsable TEXT, observacion TEXT)
IF EXISTS (SELECT 1 FROM informe_tecnico t WHERE t.id_informe_tecnico = id_informe_tecnico) THEN
  UPDATE informe_tecnico t SET t.id_solicitud_mantenimiento = id_solicitud_mantenimiento, t.fecha = fecha,
    t.contenido = contenido, t.responsable = responsable, t.observacion = observacion
  WHERE t.id_informe_tecnico = id_informe_tecnico;
ELSE
  INSERT INTO informe_tecnico VALUES (NULL, id_solicitud_mantenimiento, fecha, contenido, responsable, observacion);
END IF//
CREATE OR REPLACE PROCEDURE sp_EliminarInforme_Tecnico(id_informe_tecnico INT)
BEGIN
  DELETE FROM informe_tecnico WHERE informe_tecnico.id_informe_tecnico = id_informe_tecnico;
  SELECT ROW_COUNT();
END//
CREATE OR REPLACE PROCEDURE sp_ConsultarRepuesto_Pieza(ID_REPUESTO_PIEZA INT, ID_TIPO_EQUIPO INT, ID_EQUIPO INT,
  MARCA_REPUESTO TEXT, MODELO_REPUESTO TEXT, NUMERO_SERIE TEXT)
SELECT r.*, e.id_tipo_equipo FROM repuesto_pieza r LEFT JOIN equipo e ON e.id_equipo = r.id_equipo
WHERE (ID_REPUESTO_PIEZA = 0 OR r.id_repuesto_pieza = ID_REPUESTO_PIEZA)
  AND (ID_TIPO_EQUIPO = 0 OR e.id_tipo_equipo = ID_TIPO_EQUIPO)
  AND (ID_EQUIPO = 0 OR r.id_equipo = ID_EQUIPO)
  AND (IFNULL(MARCA_REPUESTO, '') = '' OR INSTR(r.marca_repuesto, MARCA_REPUESTO) > 0)
  AND (IFNULL(MODELO_REPUESTO, '') = '' OR INSTR(r.modelo_repuesto, MODELO_REPUESTO) > 0)
  AND (IFNULL(NUMERO_SERIE, '') = '' OR INSTR(r.numero_serie, NUMERO_SERIE) > 0)//
CREATE OR REPLACE PROCEDURE sp_ConsultarMarca_Repuesto(Marca_Repuesto TEXT)
SELECT DISTINCT r.marca_repuesto FROM repuesto_pieza r
WHERE IFNULL(Marca_Repuesto, '') = '' OR INSTR(r.marca_repuesto, Marca_Repuesto) > 0
ORDER BY r.marca_repuesto//
CREATE OR REPLACE PROCEDURE sp_ConsultarModelo_Repuesto(Modelo_Repuesto TEXT)
SELECT DISTINCT r.modelo_repuesto FROM repuesto_pieza r
WHERE IFNULL(Modelo_Repuesto, '') = '' OR INSTR(r.modelo_repuesto, Modelo_Repuesto) > 0
ORDER BY r.modelo_repuesto//
CREATE OR REPLACE PROCEDURE sp_RegistrarRepuesto_Pieza(id_repuesto_pieza INT, IDEquipo INT, NumeroSerie TEXT,
  MARCA_REPUESTO TEXT, MODELO_REPUESTO TEXT, CANTIDAD INT, OBSERVACIONES TEXT)
IF EXISTS (SELECT 1 FROM repuesto_pieza r WHERE r.id_repuesto_pieza = id_repuesto_pieza) THEN
  UPDATE repuesto_pieza r SET r.id_equipo = IDEquipo, r.numero_serie = NumeroSerie, r.marca_repuesto = MARCA_REPUESTO,
    r.modelo_repuesto = MODELO_REPUESTO, r.cantidad = CANTIDAD, r.observaciones = OBSERVACIONES
  WHERE r.id_repuesto_pieza = id_repuesto_pieza;
ELSE
  INSERT INTO repuesto_pieza VALUES (NULL, IDEquipo, NumeroSerie, MARCA_REPUESTO, MODELO_REPUESTO, CANTIDAD, OBSERVACIONES);
END IF//
CREATE OR REPLACE PROCEDURE sp_EliminarRepuesto_Pieza(id_repuesto_pieza INT)
DELETE FROM repuesto_pieza WHERE repuesto_pieza.id_repuesto_pieza = id_repuesto_pieza//
DELIMITER ;
