/*
 * Manages change alarms. It lists active alarms and generated alarm reports overall, by group and
 * user, by station or by category. It updates an alarm's comment, mark and read flag, and deletes
 * alarms in bulk or by id, station, category or date range. The constructor takes the module from
 * the default or a named factory, and each method forwards its arguments unchanged. Reads return
 * the module's lists as is, and every update or delete returns the module's bool, with no checks
 * or exception handling in between.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    using System;
    using System.Collections.Generic;

    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Business.Rules.Methods;
    using Renlaza.GALVARA.Common.Entities;
    using Renlaza.GALVARA.Common.Interfaces;

    /// <summary>
    /// Clase de cambios
    /// </summary>
    public class Change
    {
        /// <summary>
        /// The single module used by all calls. It is set in the constructor and not changed
        /// afterward.
        /// </summary>
        IChange module; 
        /// <summary>
        /// Constructor de la clase 
        /// </summary>
        public Change(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateChange();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Change()
        {
            module = ObjectFactory.CreateFactory().CreateChange();
        }

        /// <summary>
        /// Listar la informacion de todas las alarmas
        /// </summary>
        /// <returns>Lista de las alarmas Activas</returns>
        public List<InfoAlarms> ListAlarms()
        {
            return module.ListAlarms();
        }

        /// <summary>
        /// Listar la informacion de todas las alarmas por agrupamiento
        /// </summary>
        /// <param name="groupId">Identificador del grupo</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <returns>Lista de las alarmas Activas</returns>
        public List<InfoAlarms> ListAlarmsbyGroup(int groupId, int userId)
        {
            // groupId comes before userId, and the same order holds in every byGroup method below.
            // Both are ints, so swapped values are forwarded without complaint.
            return module.ListAlarmsbyGroup(groupId, userId);
        }

        /// <summary>
        /// Generar reportes de alarmas por estacion
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListStationAlarmGenerated()
        {
            // The whole-system and byGroup variants of each report are separate module calls, and
            // the facade does not derive one from the other.
            return module.ListStationAlarmGenerated();
        }

        /// <summary>
        /// Generar reportes de alarmas por estacion por agrupamiento
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListStationAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return module.ListStationAlarmGeneratedbyGroup(groupId, userId);
        }

        /// <summary>
        /// Generar reportes de alarmas por categoria
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListCategoryAlarmGenerated()
        {
            return module.ListCategoryAlarmGenerated();
        }

        /// <summary>
        /// Generar reportes de alarmas por categoria por agrupamiento
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListCategoryAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return module.ListCategoryAlarmGeneratedbyGroup(groupId, userId);
        }

        /// <summary>
        /// Generar reportes de alarmas
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListAlarmGenerated()
        {
            return module.ListAlarmGenerated();
        }

        /// <summary>
        /// Generar reportes de alarmas por agrupamiento
        /// </summary>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return module.ListAlarmGeneratedbyGroup(groupId, userId);
        }

        /// <summary>
        /// Generar reportes de alarmas por estacion
        /// </summary>
        /// <param name="stationId">Identificador de la estacion</param>
        /// <returns>Lista de las alarmas</returns>
        public List<InfoAlarms> ListAlarmGeneratedbyStation(int stationId)
        {
            // ListAlarmGeneratedbyStation and ListAlarmSummarybyStation take the same station id
            // but call different module methods.
            return module.ListAlarmGeneratedbyStation(stationId);
        }

        /// <summary>
        /// Generar resumen de alarmas por estacion
        /// </summary>
        /// <param name="stationId">Identificador de la estacion</param>
        /// <returns>Lista con la información de las alarmas</returns>
        public List<InfoAlarms> ListAlarmSummarybyStation(int stationId)
        {
            return module.ListAlarmSummarybyStation(stationId);
        }

        /// <summary>
        /// Listar la informacion de alarma a partir de su identificador
        /// </summary>
        /// <param name="changeId">Identificador unico del reporte</param>
        /// <returns>Lista con la información de las alarmas</returns>
        public List<InfoAlarms> ListAlarmsbyId(int changeId)
        {
            // Takes one changeId yet returns a list, exactly as the module gives it. This layer
            // does not reduce it to a single element.
            return module.ListAlarmsbyId(changeId);
        }        

        /// <summary>
        /// Actualizar el comentario de la alarma 
        /// </summary>
        /// <param name="changeId">Identificador unico del reporte</param>
        /// <param name="comments">Texto del comentario</param>
        /// <returns>Indicación de si se realizó o no con éxito la actualización del comentario</returns>
        public bool UpdateAlarmComment(int changeId, string comments)
        {
            // The comment text is forwarded without trimming or length checks.
            return module.UpdateAlarmComment(changeId, comments);
        }

        /// <summary>
        /// Actualizar la marca de la alarma
        /// </summary>
        /// <param name="changeId">Identificador unico del reporte</param>
        /// <param name="changeMark">Marca de la alarma</param>
        /// <returns>Indicación de si se realizó o no con éxito la actualización de la marca</returns>
        public bool UpdateAlarmMark(int changeId, int changeMark)
        {
            // changeMark is a raw int with no range check here, so whatever value is passed
            // reaches the module.
            return module.UpdateAlarmMark(changeId,changeMark);
        }

        /// <summary>
        /// Actualizar el estado es leido de la alarma
        /// </summary>
        /// <param name="changeId">Identificador unico del reporte</param>
        /// <param name="changeRead">Indica si el reporte es leido</param>
        /// <returns>Indicación de si se realizó o no con éxito la actualización del estado es leído</returns>
        public bool UpdateAlarmRead(int changeId, int changeRead)
        {
            // The read state travels as an int, not a bool, and this layer does not restrict it to
            // 0 or 1.
            return module.UpdateAlarmRead(changeId,changeRead);
        }

        /// <summary>
        /// Eliminar todas las alarmas que no son criticas.
        /// </summary>
        public bool Delete()
        {
            // Takes no filter, so which alarms are removed is decided entirely by the module.
            return module.Delete();
        }

        /// <summary>
        /// Eliminar una alarma generada.
        /// </summary>
        /// <param name="changeId">Identificador unico del reporte</param>
        public bool DeletebyId(int changeId)
        {
            return module.DeletebyId(changeId);
        }

        /// <summary>
        /// Eliminar todas las alarmas de una estacion.
        /// </summary>
        /// <param name="stationId">Identificador de la estacion</param>
        public bool DeleteAlarmbyStation(int stationId)
        {
            // The station is identified by an int, while the category in DeleteAlarmbyCategory is
            // a string. Both deletions forward their key unchanged.
            return module.DeleteAlarmbyStation(stationId);
        }

        /// <summary>
        /// Eliminar todas las alarmas de una categoria.
        /// </summary>
        /// <param name="category">Identificador de la categoria</param>
        public bool DeleteAlarmbyCategory(string category)
        {
            return module.DeleteAlarmbyCategory(category);
        }
        /// <summary>
        /// Depurar todas las alarmas de acuerdo a fecha
        /// </summary>
        /// <param name="dateInitial">Fecha Inicial</param>
        /// <param name="dateEnd">Fecha Final</param>
        public bool DeleteAlarmDate(DateTime dateInitial, DateTime dateEnd)
        {
            // The facade does not compare dateInitial with dateEnd, so an inverted range reaches
            // the module as given.
            return module.DeleteAlarmDate(dateInitial, dateEnd);
        }
    }
}
