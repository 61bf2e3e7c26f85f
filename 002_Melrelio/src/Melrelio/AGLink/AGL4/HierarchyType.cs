/*
 * Node hierarchy kinds that the Simotion and symbolic GetHierarchyType calls write back through an
 * int-sized ref; -1 is unknown and root is 0.
 */
namespace Melrelio.AGLink.AGL4
{
  public enum HierarchyType
  {
    HierarchyType_unknown = -1,
    HierarchyType_root = 0,
    /// <summary>
    /// Value 1 is skipped. From here each member counts up by one, so subnet_profibus is 3,
    /// dp_master_system is 19 and gcm_subcomponent is 35.
    /// </summary>
    HierarchyType_subnet_industrial_ethernet = 2,
    HierarchyType_subnet_profibus,
    HierarchyType_station_s7,
    HierarchyType_station_m7,
    HierarchyType_station_pref,
    HierarchyType_station_sim,
    HierarchyType_module_rack,
    HierarchyType_module_pref,
    HierarchyType_dev_gen,
    HierarchyType_CPU,
    HierarchyType_FM,
    HierarchyType_CP,
    HierarchyType_http_locator,
    HierarchyType_eth_module,
    HierarchyType_physical_head_module,
    HierarchyType_im153_4_module,
    HierarchyType_im153_2_module,
    HierarchyType_dp_master_system,
    HierarchyType_subnet_pn_io,
    HierarchyType_plc_module,
    HierarchyType_dp_slave_system,
    HierarchyType_dp_dev,
    HierarchyType_pnio_station,
    HierarchyType_pnio_head_module,
    HierarchyType_module,
    HierarchyType_module_ad_slot,
    HierarchyType_physical_module,
    HierarchyType_pnio_dev,
    HierarchyType_sub_module,
    HierarchyType_module_ad_sub_slot,
    HierarchyType_pn807b_module,
    HierarchyType_dp_mpi_dev,
    HierarchyType_gcm_dp_master_node,
    HierarchyType_gcm_subcomponent,
  }
}
