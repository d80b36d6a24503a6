/*
 * Collective agreement and category entities; the tests expect each to map unchanged onto
 * ConvenioType and CategoriaType, including the agreement's Categorias list.
 */
using System.Collections.Generic;

namespace Ralrolio.Evolution.Laboral.Domain.Entities.Empresas.Convenios
{
    public class ConvenioEmpresa
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public List<Categoria> Categorias { get; set; }
    }

    public class Categoria
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public int Anyo { get; set; }
        public string Descripcion { get; set; }
    }
}
